using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Messaging.Handlers;
using Forms2;

namespace App.ChatListSkin
{
	/// <summary>
	/// 聊天页面
	/// </summary>
	internal partial class ChatFormAccessors : SkinFormBase, ESBasic.ObjectManagement.Forms.WeldaVodForm<string>, IMessageReceiver
	{
		/// <summary>
		/// Every helper takes its target as object and casts it inside, so a wrong type throws
		/// InvalidCastException at run time instead of failing to compile. There is no null check,
		/// so a null target throws NullReferenceException. NoInlining keeps each helper a separate
		/// frame in stack traces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseHoverFore(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseHoverFore = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseItemAnamorphosis(object control, bool value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseItemAnamorphosis = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseItemBorder(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseItemBorder = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseItemBorderShow(object control, bool value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseItemBorderShow = value;
		}

		/// <summary>
		/// A null value passes the Image cast and is assigned as null. Any object that is not an
		/// Image throws. The other image setters below behave the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseItemDownImage(object control, object value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseItemDown = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseItemHover(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseItemHover = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseItemMouseImage(object control, object value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseItemMouse = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseItemPressed(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseItemPressed = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseItemRadius(object control, int value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseItemRadius = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseItemRadiusStyle(object control, CCWin.SkinClass.RoundStyle value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseItemRadiusStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBaseItemSplitter(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).BaseItemSplitter = value;
		}

		/// <summary>
		/// Docked siblings are laid out in reverse z-order. A Fill control therefore has to sit at
		/// the front (index 0) of its parent's Controls, or it lies underneath the edge-docked
		/// ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlDock(object control, DockStyle value)
		{
			((Control)control).Dock = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripDropDownImageSeparator(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).DropDownImageSeparator = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripFore(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).Fore = value;
		}

		/// <summary>
		/// This casts to plain ToolStrip, so it works on any tool strip, while the Base*, Item* and
		/// Title* setters need a SkinToolStrip. The grip margin only shows when the grip style is
		/// Visible.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripGripMargin(object control, Padding value)
		{
			((ToolStrip)control).GripMargin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripGripStyle(object control, ToolStripGripStyle value)
		{
			((ToolStrip)control).GripStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripHoverFore(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).HoverFore = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemAnamorphosis(object control, bool value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).ItemAnamorphosis = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemBorder(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).ItemBorder = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemBorderShow(object control, bool value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).ItemBorderShow = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemHover(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).ItemHover = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemPressed(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).ItemPressed = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemRadius(object control, int value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).ItemRadius = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemRadiusStyle(object control, CCWin.SkinClass.RoundStyle value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).ItemRadiusStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object control)
		{
			// This returns the strip's live collection, not a copy. Anything added through
			// AddToolStripItemRange appears on the strip at once.
			return ((ToolStrip)control).Items;
		}

		/// <summary>
		/// Items are appended in array order, which is their left-to-right order on a horizontal
		/// strip. A null array throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemRange(object items, object range)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripRadiusStyle(object control, CCWin.SkinClass.RoundStyle value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).RadiusStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripSkinAllColor(object control, bool value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).SkinAllColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripTitleAnamorphosis(object control, bool value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).TitleAnamorphosis = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripTitleColor(object control, Color value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).TitleColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripTitleRadius(object control, int value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).TitleRadius = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripTitleRadiusStyle(object control, CCWin.SkinClass.RoundStyle value)
		{
			((CCWin.SkinControl.SkinToolStrip)control).TitleRadiusStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemMargin(object item, Padding value)
		{
			((ToolStripItem)item).Margin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemToolTipText(object item, object value)
		{
			((ToolStripItem)item).ToolTipText = (string)value;
		}

		/// <summary>
		/// Each call adds one more subscription. Wiring the same handler twice makes it run twice
		/// per click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (System.EventHandler)handler;
		}

		/// <summary>
		/// The MouseEventArgs carry the button, so this handler can tell a right click from a left
		/// one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemMouseUpHandler(object item, object handler)
		{
			((ToolStripItem)item).MouseUp += (MouseEventHandler)handler;
		}

		/// <summary>
		/// Right alignment only takes effect when the strip's layout style is
		/// HorizontalStackWithOverflow or StackWithOverflow. In other layouts the item stays in
		/// sequence.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemAlignment(object item, ToolStripItemAlignment value)
		{
			((ToolStripItem)item).Alignment = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage01()
		{
			return VeldeLia.Properties.Resources.LoadBitmap155450();
		}

		/// <summary>
		/// Turning drag and drop on registers an OLE drop target. That needs the UI thread to be
		/// STA, otherwise handle creation fails with InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAllowDrop(object control, bool value)
		{
			((Control)control).AllowDrop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxBorderStyle(object control, BorderStyle value)
		{
			((TextBoxBase)control).BorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChatBoxContextMenuMode(object control, ZenroNex.Controls.ChatBoxContextMenuMode value)
		{
			((ZenroNex.Controls.ChatBox)control).ContextMenuMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChatBoxPopoutImageWhenDoubleClick(object control, bool value)
		{
			((ZenroNex.Controls.ChatBox)control).PopoutImageWhenDoubleClick = value;
		}

		/// <summary>
		/// A read-only box still lets the user select and copy text. It only blocks edits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxReadOnly(object control, bool value)
		{
			((TextBoxBase)control).ReadOnly = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGifBoxBorderColor(object control, Color value)
		{
			((ZenroNex.Controls.GifBox)control).BorderColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetArrowCursor()
		{
			// Cursors.Arrow is a shared system cursor. Callers must not dispose the returned
			// object.
			return Cursors.Arrow;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGifBoxImage(object control, object value)
		{
			((ZenroNex.Controls.GifBox)control).Image = (Image)value;
		}

		/// <summary>
		/// Enter clicks this button while the form is active, unless the focused control handles
		/// Enter itself, such as a multiline box that accepts returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormAcceptButton(object form, object button)
		{
			((Form)form).AcceptButton = (IButtonControl)button;
		}

		/// <summary>
		/// Set this before SetContainerAutoScaleMode, the order the Windows Forms designer writes
		/// them. The scale factor is the current dimensions divided by these. For example, (96, 96)
		/// in Dpi mode on a 120 DPI screen gives 1.25, so a 400-pixel width becomes 500.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContainerAutoScaleDimensions(object control, SizeF value)
		{
			((ContainerControl)control).AutoScaleDimensions = value;
		}

		/// <summary>
		/// With Inherit, the scale is taken from the parent container. Switching between other
		/// modes can clear dimensions set earlier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContainerAutoScaleMode(object control, AutoScaleMode value)
		{
			((ContainerControl)control).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).Back = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage02()
		{
			return VeldeLia.Properties.Resources.LoadBitmap122();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainBorderPalace(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).BorderPalace = (Image)value;
		}

		/// <summary>
		/// Esc clicks this button while the form is active.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormCancelButton(object form, object button)
		{
			((Form)form).CancelButton = (IButtonControl)button;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainCanResize(object skin, bool value)
		{
			((CCWin.CCSkinMain)skin).CanResize = value;
		}

		/// <summary>
		/// The client size excludes the frame, so the outer Size is recomputed from it and the
		/// current border style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage03()
		{
			return VeldeLia.Properties.Resources.LoadBitmap17();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainCloseDownBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).CloseDownBack = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage04()
		{
			return VeldeLia.Properties.Resources.LoadBitmap18();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainCloseMouseBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).CloseMouseBack = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage05()
		{
			return VeldeLia.Properties.Resources.LoadBitmap16();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainCloseNormlBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).CloseNormlBack = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlControls(object control)
		{
			// This is the live child collection. Adding a control here also removes it from its
			// previous parent.
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainEffectCaption(object skin, CCWin.TitleType value)
		{
			((CCWin.CCSkinMain)skin).EffectCaption = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainEffectWidth(object skin, int value)
		{
			((CCWin.CCSkinMain)skin).EffectWidth = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormIcon(object form, object value)
		{
			((Form)form).Icon = (Icon)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage06()
		{
			return VeldeLia.Properties.Resources.LoadBitmap202();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainMaxDownBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).MaxDownBack = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage07()
		{
			return VeldeLia.Properties.Resources.LoadBitmap212();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainMaxMouseBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).MaxMouseBack = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage08()
		{
			return VeldeLia.Properties.Resources.LoadBitmap22();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainMaxNormlBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).MaxNormlBack = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage09()
		{
			return VeldeLia.Properties.Resources.LoadBitmap23();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainMiniDownBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).MiniDownBack = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormMinimizeBox(object form, bool value)
		{
			((Form)form).MinimizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage10()
		{
			return VeldeLia.Properties.Resources.LoadBitmap242();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainMiniMouseBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).MiniMouseBack = (Image)value;
		}

		/// <summary>
		/// If the form is currently smaller than this, it grows to meet it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMinimumSize(object control, Size value)
		{
			((Control)control).MinimumSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage11()
		{
			return VeldeLia.Properties.Resources.LoadBitmap252();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainMiniNormlBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).MiniNormlBack = (Image)value;
		}

		/// <summary>
		/// Controls[key] and Controls.Find look controls up by this Name, so it should be unique
		/// among siblings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName2(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage12()
		{
			return VeldeLia.Properties.Resources.LoadBitmap272();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainRestoreDownBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).RestoreDownBack = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage13()
		{
			return VeldeLia.Properties.Resources.LoadBitmap28();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainRestoreMouseBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).RestoreMouseBack = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinImage14()
		{
			return VeldeLia.Properties.Resources.LoadBitmap292();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainRestoreNormlBack(object skin, object value)
		{
			((CCWin.CCSkinMain)skin).RestoreNormlBack = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainShadow(object skin, bool value)
		{
			((CCWin.CCSkinMain)skin).Shadow = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainShowBorder(object skin, bool value)
		{
			((CCWin.CCSkinMain)skin).ShowBorder = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainShowDrawIcon(object skin, bool value)
		{
			((CCWin.CCSkinMain)skin).ShowDrawIcon = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkinMainSpecial(object skin, bool value)
		{
			((CCWin.CCSkinMain)skin).Special = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlPaintHandler(object control, object handler)
		{
			((Control)control).Paint += (PaintEventHandler)handler;
		}

		/// <summary>
		/// This must pair with an earlier SuspendLayout on the same control. With false, no layout
		/// runs here, and PerformControlLayout has to follow for the deferred layout to happen.
		/// Children are resumed before their parent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// This runs the layout deferred by ResumeLayout(false). Call it after all properties and
		/// children are set, so that one pass covers everything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// Same effect as ResumeControlLayout. The same pairing with SuspendLayout and
		/// PerformLayout applies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutSecond(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Same effect as PerformControlLayout. Call it after ResumeControlLayoutSecond when that
		/// was given false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayoutSecond(object control)
		{
			((Control)control).PerformLayout();
		}
	}
}
