using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Data;

namespace ZenroNex.Controls
{
	public partial class ImageForm : Form
	{
		/// <summary>
		/// This is true only between a left-button down on a non-maximized window and the matching
		/// left-button up.
		/// </summary>
		private Boolean isMouseDown = false;
		/// <summary>
		/// This is the point where the drag began, in the client coordinates of the control that
		/// received MouseDown.
		/// </summary>
		private Point mouseOffset;
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// This is a 12x12 panel anchored top-right. Clicking it closes the window.
        /// </summary>
        private System.Windows.Forms.Panel CaptionBar;
        /// <summary>
        /// This is anchored on all four sides, so it follows the window size, including when
        /// maximized.
        /// </summary>
        private GifBox img_box;
		#endregion

        /// <summary>
        /// This creates the viewer for img. It sizes itself to the image, or maximizes when the
        /// padded square would not fit the primary screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ImageForm(Image img)
		{
			RunStartup();
			a5YuuP8FigwUPpueOGKu(this);
			//
			// Windows 窗体设计器支持所必需的
			//
			this.InitializeComponent();

			// With no image, the constructor stops here. The window keeps its designer size
			// (393x341 client) and gets no drag or Escape handlers, so only the caption close
			// panel, wired in InitializeComponent, can close it.
			if (img == null)
			{
				return;
			}

			// The window is a square sized from the longer side of the image, so portrait and
			// landscape images get the same room. For a 300x200 image, maxLength is 300.
			int maxLength = img.Height>img.Width?img.Height:img.Width;
			// This adds 40 px around the image area. img_box sits 12 px in from each client edge,
			// so the margin leaves room for that inset. For a 300x200 image, height is 340.
			int height = maxLength+40;
			// Both screen dimensions are checked against the one square side. For a 1000x700 image
			// on a 1280x1024 screen, 1040 fits the width but exceeds 1024, so the window
			// maximizes.
			if (height > Screen.PrimaryScreen.Bounds.Width || height > Screen.PrimaryScreen.Bounds.Height)
			{
				this.WindowState = FormWindowState.Maximized;
			}
			else
			{
				// This sets the outer size, including any border, as a square. The anchored
				// img_box grows or shrinks with it.
				this.Size = new Size(height, height);
			}

			img_box.Image = img;
			// Handlers go on both the form and img_box. img_box covers almost the whole client
			// area, and mouse events over it reach img_box, not the form.
			AddFormMouseDownHandler(this, new MouseEventHandler(this.Image_MouseDown));
			AddFormMouseUpHandler(this, new MouseEventHandler(this.Image_MouseUp));
			AddFormMouseMoveHandler(this, new MouseEventHandler(this.Image_MouseMove));
			// Key events go to the focused control, so Escape is watched on the form and on
			// img_box alike.
			AddFormKeyUpHandler(this, new KeyEventHandler(this.Form_KeyUp));
			AddGifMouseDownHandler(this.img_box, new MouseEventHandler(this.Image_MouseDown));
			AddGifMouseUpHandler(this.img_box, new MouseEventHandler(this.Image_MouseUp));
			AddGifMouseMoveHandler(this.img_box, new MouseEventHandler(this.Image_MouseMove));
			AddGifKeyUpHandler(this.img_box, new KeyEventHandler(this.Form_KeyUp));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Form_KeyUp(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private  void Image_MouseMove(Object sender, MouseEventArgs e)
		{
			// Moves only act while a left-button drag started in Image_MouseDown is active.
			if (isMouseDown ==  true)
			{
				Point point = e.Location;
				// This is the Manhattan distance from the grab point. Movements summing under 4 px
				// are ignored, so small jitter during a click does not shift the window. Moving 2
				// right and 1 down gives 3, and nothing happens.
				int sum = Math.Abs(point.X - this.mouseOffset.X) + Math.Abs(e.Location.Y - this.mouseOffset.Y); 
				if (sum >= 4)
				{
				    // e.Location is relative to the sender. The window is moved by the cursor's
				    // offset from the grab point, which puts the grabbed pixel back under the
				    // cursor, so mouseOffset never needs updating. With offset (50,40) and the
				    // cursor at (60,43), the window moves by (10,3). WinForms captures the mouse
				    // on the control that received MouseDown, so later moves come from the same
				    // sender and its coordinates match mouseOffset.
				    this.Location=new Point(this.Location.X+e.Location.X-this.mouseOffset.X, this.Location.Y+e.Location.Y-this.mouseOffset.Y);
				}
			}
		}
		//鼠标弹起
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private  void Image_MouseUp(Object sender, MouseEventArgs e)
		{
			// Only the left button ends a drag, matching the button that starts one in
			// Image_MouseDown.
			if (e.Button == MouseButtons.Left)
			{
				isMouseDown =  false;
				this.Cursor = Cursors.Default;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private  void Image_MouseDown(Object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			
			// A maximized window is not dragged. isMouseDown stays false, so later moves do
			// nothing.
			if (this.WindowState == FormWindowState.Maximized)
			{
				return;
			}
			// This is the grab point in the sender's client coordinates. Image_MouseMove measures
			// movement against it.
			this.mouseOffset = e.Location;
			isMouseDown =  true;
			this.Cursor = Cursors.Hand;
		}
		//关闭
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private  void CaptionBar_Click(Object sender, EventArgs e)
		{
			this.Close();
		}
	
		#region Dispose
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose, not from a
			// finalizer. It may be null when no designer component needed it.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			// The base Form is always disposed, whether or not components exist.
			base.Dispose(disposing);
		}
		#endregion
      

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(GetTypeFromHandle(GetTypeHandleFromToken(33555169)));
			this.CaptionBar = new System.Windows.Forms.Panel();
            this.img_box = new GifBox();
			SuspendControlLayout(this);
            SetAnchor(this.CaptionBar, AnchorStyles.Top | AnchorStyles.Right);
			SetBackgroundImage(this.CaptionBar, GetResourceObject(resources, Resources3.StringTable.GetString(166422)));
			SetBackgroundImageLayout(this.CaptionBar, ImageLayout.Stretch);
			SetControlLocation(this.CaptionBar, new Point(379, 2));
			SetControlName(this.CaptionBar, Resources3.StringTable.GetString(19620));
			SetControlSize(this.CaptionBar, new Size(12, 12));
			SetTabIndex(this.CaptionBar, 1);
			AddClickHandler(this.CaptionBar, new System.EventHandler(this.CaptionBar_Click));
			SetAnchor(this.img_box, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			SetBorderColor(this.img_box, GetTransparentColor());
			SetGifImage(this.img_box, null);
			SetControlLocation(this.img_box, new Point(12, 12));
            SetControlName(this.img_box, Resources3.StringTable.GetString(7864));
			SetControlSize(this.img_box, new Size(369, 317));
			SetTabIndex(this.img_box, 2);
			SetControlText(this.img_box, Resources3.StringTable.GetString(7864));
			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetBackColor(this, GetWhiteColor());
			SetClientSize(this, new Size(393, 341));
			SetControlBox(this, false);
			AddControl(GetControls(this), this.CaptionBar);
			AddControl(GetControls(this), this.img_box);
			SetMaximizeBox(this, false);
			SetMinimizeBox(this, false);
			SetControlNameFromKey(this, Resources3.StringTable.GetString(166470));
			SetOpacity(this, 0.95);
			SetShowIcon(this, false);
			SetShowInTaskbar(this, false);
			SetStartPosition(this, FormStartPosition.CenterScreen);
			ResumeControlLayout(this, false);
		}
		#endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunStartup()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        /// <summary>
        /// Stands in for the obfuscator's call proxy in the constructor, which stood for the base
        /// Form constructor; C# runs that constructor already, so nothing is left to do.
        /// </summary>
        internal static void a5YuuP8FigwUPpueOGKu(object form)
        {
        }

        /// <summary>
        /// Each helper below takes object and casts it to the type it needs. A wrong type throws
        /// InvalidCastException. A null passes the cast, then throws NullReferenceException on
        /// member access.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object image)
        {
            return ((Image)image).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object image)
        {
            return ((Image)image).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Rectangle GetScreenBounds(object screen)
        {
            return ((Screen)screen).Bounds;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWindowState(object form, FormWindowState value)
        {
            ((Form)form).WindowState = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormSize(object form, Size value)
        {
            ((Form)form).Size = value;
        }

        /// <summary>
        /// A null value is allowed and clears the image, as InitializeComponent does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifImage(object gifBox, object value)
        {
            ((GifBox)gifBox).Image = (Image)value;
        }

        /// <summary>
        /// Adding the same handler twice makes it run twice per event. Adding a null delegate has
        /// no effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormMouseDownHandler(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormMouseUpHandler(object control, object handler)
        {
            ((Control)control).MouseUp += (MouseEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormMouseMoveHandler(object control, object handler)
        {
            ((Control)control).MouseMove += (MouseEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormKeyUpHandler(object control, object handler)
        {
            ((Control)control).KeyUp += (KeyEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGifMouseDownHandler(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGifMouseUpHandler(object control, object handler)
        {
            ((Control)control).MouseUp += (MouseEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGifMouseMoveHandler(object control, object handler)
        {
            ((Control)control).MouseMove += (MouseEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGifKeyUpHandler(object control, object handler)
        {
            ((Control)control).KeyUp += (KeyEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetMouseLocation(object args)
        {
            return ((MouseEventArgs)args).Location;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAbsoluteValue(int value)
        {
            return Math.Abs(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetFormLocation(object form)
        {
            return ((Form)form).Location;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormLocation(object form, Point value)
        {
            ((Form)form).Location = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object args)
        {
            return ((MouseEventArgs)args).Button;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static FormWindowState GetWindowState(object form)
        {
            return ((Form)form).WindowState;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComponents(object components)
        {
            ((System.IDisposable)components).Dispose();
        }

        /// <summary>
        /// The integer token is resolved to a type handle by Reflection3.TypeHandleResolver. The
        /// token is not interpreted here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return Reflection3.TypeHandleResolver.ResolveHandle(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle typeHandle)
        {
            return Type.GetTypeFromHandle(typeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name. A null passed on
        /// to SetBackgroundImage leaves the control with no background image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, ImageLayout value)
        {
            ((Control)control).BackgroundImageLayout = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object gifBox, Color value)
        {
            ((GifBox)gifBox).BorderColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl)container).AutoScaleDimensions = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBox(object form, bool value)
        {
            ((Form)form).ControlBox = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// The order in which controls are added sets their z-order. CaptionBar is added first, so
        /// it stays in front of img_box where they overlap at the top-right corner.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlNameFromKey(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOpacity(object form, double value)
        {
            ((Form)form).Opacity = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((Form)form).ShowInTaskbar = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        /// <summary>
        /// Passing false applies the pending layout without forcing an immediate layout pass. It
        /// must pair with SuspendControlLayout, or layout stays suspended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
	}
}
