using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESBasic.Helpers;
using Forms2;
using Resources3;

namespace FileDialogs
{
    /// <summary>
    /// Modal dialog that returns OK only with a stored image. After ShowDialog, the caller reads
    /// that image through GetSelectedImage.
    /// </summary>
    internal class ImagePartSelectionForm : SkinFormBase
    {
        // 选中的图片
        private object selectedImage;

        /// <summary>
        /// container
        /// </summary>
        private object components;

        /// <summary>
        /// region selector
        /// </summary>
        private object regionSelector;

        /// <summary>
        /// ok
        /// </summary>
        private object okButton;

        /// <summary>
        /// cancel
        /// </summary>
        private object cancelButton;

        /// <summary>
        /// open an image file
        /// </summary>
        private object openButton;

        /// <summary>
        /// selector of a part of the image
        /// </summary>
        private object imagePartSelector;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImagePartSelectionForm()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImagePartSelectionForm(int frameLength) : this()
        {
            InitializeImagePartSelector(imagePartSelector, frameLength);
        }

        //设置选中的图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSelectedImage(Bitmap image)
        {
            // The form stores only the reference. Dispose never releases this bitmap, so whoever
            // fetches it owns it.
            selectedImage = image;
        }

        //外部用该方法获得选中的图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Image GetSelectedImage()
        {
            // Returns null while no image has been stored, so check for null before use.
            return (Image)selectedImage;
        }

        //确定按钮：已选中图片时返回OK，否则返回Cancel
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (selectedImage != null)
            {
                // The OK button's own DialogResult is Cancel, and it reaches the form before this
                // handler runs. This assignment replaces it, so OK is returned only when an image
                // is stored.
                SetDialogResult(this, DialogResult.OK);
            }
            else
            {
                SetDialogResult(this, DialogResult.Cancel);
            }
        }

        //取消按钮执行的事件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, EventArgs e)
        {
            SetDialogResult(this, DialogResult.Cancel);
        }

        //打开文件框，加载一个图片到选择器
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenButton_Click(object sender, EventArgs e)
        {
            string path = (string)OpenImageFile(StringTable.GetString(15548));
            if (path == null)
            {
                // Returning early leaves the Cancel that the open button set on the form, so a
                // modal dialog closes when no file is chosen.
                return;
            }

            // Image.FromFile throws when the file is missing or is not a valid image. It also
            // keeps the file locked for as long as the image lives.
            Image image;
            try
            {
                image = (Image)LoadImageFromFile(path);
            }
            catch (OutOfMemoryException)
            {
                SetDialogResult(this, DialogResult.None);
                return;
            }
            SetSelectorSourceImage(imagePartSelector, image);
            // The open button's own DialogResult is Cancel, and Button.OnClick copies it to the
            // form before Click handlers run. Resetting it to None here keeps the dialog open
            // after an image is loaded.
            SetDialogResult(this, DialogResult.None);
        }

        //释放容器中的组件
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the disposing path, because a finalizer
            // must not touch other managed objects. It is null if InitializeComponent has not run.
            // Child controls are released by base.Dispose through the Controls collection.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        //初始化组件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImagePartSelectionForm));
            regionSelector = new SOLTADEX.Tools.RegionSelecter((IContainer)components);
            okButton = new SkinButton();
            cancelButton = new SkinButton();
            openButton = new SkinButton();
            imagePartSelector = new SOLTADEX.Tools.ImagePartSelecter();
            SuspendControlLayout(this);

            SetAnchor(okButton, AnchorStyles.Bottom);
            SetBackColor(okButton, GetTransparentColor());
            SetBaseColor(okButton, CreateColor(97, 159, 215));
            SetControlState(okButton, ControlState.Normal);
            SetButtonDialogResult(okButton, DialogResult.Cancel);
            SetDownImage(okButton, GetResourceObject(resources, StringTable.GetString(15570)));
            SetDrawStyle(okButton, DrawStyle.Img);
            SetFont(okButton, new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134));
            SetLocation(okButton, new Point(268, 410));
            SetMouseImage(okButton, GetResourceObject(resources, StringTable.GetString(15614)));
            SetControlName(okButton, StringTable.GetString(15660));
            SetNormalImage(okButton, GetResourceObject(resources, StringTable.GetString(15686)));
            SetSize(okButton, new Size(88, 29));
            SetTabIndex(okButton, 139);
            SetText(okButton, StringTable.GetString(11226));
            SetUseVisualStyleBackColor(okButton, false);
            AddClickHandler(okButton, new EventHandler(OkButton_Click));

            SetAnchor(cancelButton, AnchorStyles.Bottom);
            SetBackColor(cancelButton, GetTransparentColor());
            SetBaseColor(cancelButton, CreateColor(97, 159, 215));
            SetControlState(cancelButton, ControlState.Normal);
            SetButtonDialogResult(cancelButton, DialogResult.Cancel);
            SetDownImage(cancelButton, GetResourceObject(resources, StringTable.GetString(11414)));
            SetDrawStyle(cancelButton, DrawStyle.Img);
            SetFont(cancelButton, new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134));
            SetLocation(cancelButton, new Point(120, 410));
            SetMouseImage(cancelButton, GetResourceObject(resources, StringTable.GetString(11458)));
            SetControlName(cancelButton, StringTable.GetString(11504));
            SetNormalImage(cancelButton, GetResourceObject(resources, StringTable.GetString(11530)));
            SetSize(cancelButton, new Size(88, 29));
            SetTabIndex(cancelButton, 140);
            SetText(cancelButton, StringTable.GetString(4516));
            SetUseVisualStyleBackColor(cancelButton, false);
            AddClickHandler(cancelButton, new EventHandler(CancelButton_Click));

            SetAnchor(openButton, AnchorStyles.Top);
            SetBackColor(openButton, GetTransparentColor());
            SetBaseColor(openButton, CreateColor(97, 159, 215));
            SetControlState(openButton, ControlState.Normal);
            SetButtonDialogResult(openButton, DialogResult.Cancel);
            SetDownImage(openButton, GetResourceObject(resources, StringTable.GetString(11746)));
            SetDrawStyle(openButton, DrawStyle.Img);
            SetFont(openButton, new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134));
            SetLocation(openButton, new Point(376, 45));
            SetMouseImage(openButton, GetResourceObject(resources, StringTable.GetString(11790)));
            SetControlName(openButton, StringTable.GetString(11836));
            SetNormalImage(openButton, GetResourceObject(resources, StringTable.GetString(11862)));
            SetSize(openButton, new Size(88, 29));
            SetTabIndex(openButton, 139);
            SetText(openButton, StringTable.GetString(15732));
            SetUseVisualStyleBackColor(openButton, false);
            AddClickHandler(openButton, new EventHandler(OpenButton_Click));

            SetAnchor(imagePartSelector, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetBackColor(imagePartSelector, GetWhiteColor());
            SetBackgroundImageLayout(imagePartSelector, ImageLayout.None);
            SetLocation(imagePartSelector, new Point(19, 80));
            SetControlName(imagePartSelector, StringTable.GetString(15744));
            SetSize(imagePartSelector, new Size(450, 302));
            SetTabIndex(imagePartSelector, 141);
            ((PaintFramework.Application.ImagePartSelecter)imagePartSelector).ImageSelected += new ESBasic.CbGeneric<Bitmap>(SetSelectedImage);

            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(484, 454));
            AddControl(GetControls(this), imagePartSelector);
            AddControl(GetControls(this), cancelButton);
            AddControl(GetControls(this), openButton);
            AddControl(GetControls(this), okButton);
            SetFormName(this, StringTable.GetString(15784));
            SetText(this, StringTable.GetString(15814));
            ResumeControlLayout(this, false);
        }

        #region Helpers

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeImagePartSelector(object selector, int value)
        {
            ((PaintFramework.Application.ImagePartSelecter)selector).Initialize(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object form, DialogResult result)
        {
            ((Form)form).DialogResult = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenImageFile(object filter)
        {
            return FileHelper.GetFileToOpen((string)filter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImageFromFile(object path)
        {
            return Image.FromFile((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectorSourceImage(object selector, object image)
        {
            ((PaintFramework.Application.ImagePartSelecter)selector).SetSourceImage((Image)image);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Must be paired with ResumeControlLayout. Suspensions nest, and layout stays off until
        /// every one is resumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColor(int red, int green, int blue)
        {
            // The alpha channel is fixed at 255, so (97, 159, 215) gives an opaque colour. Each
            // part must be between 0 and 255, or an ArgumentException is thrown.
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBaseColor(object button, Color color)
        {
            ((SkinButton)button).BaseColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlState(object button, ControlState state)
        {
            ((SkinButton)button).ControlState = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDownImage(object button, object image)
        {
            ((SkinButton)button).DownBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawStyle(object button, DrawStyle style)
        {
            ((SkinButton)button).DrawType = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseImage(object button, object image)
        {
            ((SkinButton)button).MouseBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNormalImage(object button, object image)
        {
            ((SkinButton)button).NormlBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Each call adds the handler once more, so registering it twice runs the handler twice per
        /// click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control)control).BackgroundImageLayout = layout;
        }

        /// <summary>
        /// These are the font dimensions the layout was designed for. With Font scaling, a font
        /// measuring 7 by 14 scales every control by 7/6 and 14/12, about 1.17 each way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Passing false defers the pending layout to the next layout pass instead of running it
        /// now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        #endregion
    }
}
