// Lost members of the one-to-one chat window: the obfuscator's call proxies that the other parts
// call, the title-based tab look-ups, and the few members the tabbed container calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CCWin;

namespace ChatClient4
{
    internal partial class ChatForm
    {
        // --- controls and forms

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendContainerLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object form)
        {
            return ((Control)form).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Size GetControlSize(object control)
        {
            return ((Control)control).Size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AnchorStyles GetControlAnchor(object control)
        {
            return ((Control)control).Anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Font GetControlFont(object control)
        {
            return ((Control)control).Font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlForeColor(object control)
        {
            return ((Control)control).ForeColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight2(object control)
        {
            return ((Control)control).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InvalidateControl(object control)
        {
            ((Control)control).Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyle(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetFormLocation(object form)
        {
            return ((Form)form).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormLocation2(object form, Point location)
        {
            ((Form)form).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Size GetFormSize(object form)
        {
            return ((Form)form).Size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FormWindowState GetWindowState(object form)
        {
            return ((Form)form).WindowState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFormTopMost(object form)
        {
            return ((Form)form).TopMost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormTopMost(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddFormClosedHandler(object form, object handler)
        {
            ((Form)form).FormClosed += (FormClosedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelFlag(object args, bool value)
        {
            ((CancelEventArgs)args).Cancel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPaintGraphics(object args)
        {
            return ((PaintEventArgs)args).Graphics;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillGraphicsRectangle(object graphics, object brush, Rectangle rect)
        {
            ((Graphics)graphics).FillRectangle((Brush)brush, rect);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object resource)
        {
            ((IDisposable)resource).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component)
        {
            ((Component)component).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopTimer(object timer)
        {
            ((Timer)timer).Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ComponentResourceManager)resources).GetObject((string)name);
        }

        // --- colours

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGreenColor()
        {
            return Color.Green;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColorFromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColorFromArgb(int alpha, int red, int green, int blue)
        {
            return Color.FromArgb(alpha, red, green, blue);
        }

        // --- tool strip items

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object range)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItem(object items, object item)
        {
            ((ToolStripItemCollection)items).Add((ToolStripItem)item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearToolStripItems(object items)
        {
            ((ToolStripItemCollection)items).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object toolStrip, Color color)
        {
            ((ToolStrip)toolStrip).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripGripMargin(object toolStrip, Padding margin)
        {
            ((ToolStrip)toolStrip).GripMargin = margin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripGripStyle(object toolStrip, ToolStripGripStyle style)
        {
            ((ToolStrip)toolStrip).GripStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowDropDownAt(object dropDown, object control, Point position)
        {
            ((ToolStripDropDown)dropDown).Show((Control)control, position);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemAutoSize(object item, bool value)
        {
            ((ToolStripItem)item).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBackColor(object item, Color color)
        {
            ((ToolStripItem)item).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemDisplayStyle(object item, ToolStripItemDisplayStyle style)
        {
            ((ToolStripItem)item).DisplayStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImageScaling(object item, ToolStripItemImageScaling scaling)
        {
            ((ToolStripItem)item).ImageScaling = scaling;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImageTransparentColor(object item, Color color)
        {
            ((ToolStripItem)item).ImageTransparentColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemMargin(object item, Padding margin)
        {
            ((ToolStripItem)item).Margin = margin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemToolTipText(object item, object text)
        {
            ((ToolStripItem)item).ToolTipText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemTag(object item, object tag)
        {
            ((ToolStripItem)item).Tag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemTag(object item)
        {
            return ((ToolStripItem)item).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemMouseEnterHandler(object item, object handler)
        {
            ((ToolStripItem)item).MouseEnter += (EventHandler)handler;
        }

        // --- skin controls

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplySkinDecoration(object animator, object control, CCWin.SkinControl.DecorationType decoration)
        {
            ((CCWin.SkinControl.SkinAnimator)animator).SetDecoration((Control)control, decoration);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinButtonBaseColor(object button, Color color)
        {
            ((CCWin.SkinControl.SkinButton)button).BaseColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinButtonState(object button, CCWin.SkinClass.ControlState state)
        {
            ((CCWin.SkinControl.SkinButton)button).ControlState = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinButtonDrawType(object button, CCWin.SkinControl.DrawStyle style)
        {
            ((CCWin.SkinControl.SkinButton)button).DrawType = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinButtonDownImage(object button, object image)
        {
            ((CCWin.SkinControl.SkinButton)button).DownBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinButtonMouseImage(object button, object image)
        {
            ((CCWin.SkinControl.SkinButton)button).MouseBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinButtonNormalImage(object button, object image)
        {
            ((CCWin.SkinControl.SkinButton)button).NormlBack = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripArrowColor(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).Arrow = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBack(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).Back = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBackRadius(object toolStrip, int value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BackRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBackRectangle(object toolStrip, Rectangle value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BackRectangle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBase(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).Base = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseFore(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseFore = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseForeAnamorphosis(object toolStrip, bool value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseForeAnamorphosis = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseForeAnamorphosisBorder(object toolStrip, int value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseForeAnamorphosisBorder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseForeAnamorphosisColor(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseForeAnamorphosisColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseForeOffset(object toolStrip, Point value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseForeOffset = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseHoverFore(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseHoverFore = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseItemAnamorphosis(object toolStrip, bool value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseItemAnamorphosis = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseItemBorder(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseItemBorder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseItemBorderShow(object toolStrip, bool value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseItemBorderShow = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseItemDown(object toolStrip, object value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseItemDown = (Image)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseItemHover(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseItemHover = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseItemMouse(object toolStrip, object value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseItemMouse = (Image)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseItemPressed(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseItemPressed = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseItemRadius(object toolStrip, int value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseItemRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseItemRadiusStyle(object toolStrip, CCWin.SkinClass.RoundStyle value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseItemRadiusStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripBaseItemSplitter(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).BaseItemSplitter = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripDropDownImageSeparator(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).DropDownImageSeparator = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripFore(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).Fore = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripHoverFore(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).HoverFore = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripItemAnamorphosis(object toolStrip, bool value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).ItemAnamorphosis = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripItemBorder(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).ItemBorder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripItemBorderShow(object toolStrip, bool value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).ItemBorderShow = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripItemHover(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).ItemHover = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripItemPressed(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).ItemPressed = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripItemRadius(object toolStrip, int value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).ItemRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripItemRadiusStyle(object toolStrip, CCWin.SkinClass.RoundStyle value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).ItemRadiusStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripRadiusStyle(object toolStrip, CCWin.SkinClass.RoundStyle value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).RadiusStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripSkinAllColor(object toolStrip, bool value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).SkinAllColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripTitleAnamorphosis(object toolStrip, bool value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).TitleAnamorphosis = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripTitleColor(object toolStrip, Color value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).TitleColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripTitleRadius(object toolStrip, int value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).TitleRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinToolStripTitleRadiusStyle(object toolStrip, CCWin.SkinClass.RoundStyle value)
        {
            ((CCWin.SkinControl.SkinToolStrip)toolStrip).TitleRadiusStyle = value;
        }

        // --- tabs

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetTabPages(object tabControl)
        {
            return ((TabControl)tabControl).TabPages;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetTabPageCount(object tabPages)
        {
            return ((TabControl.TabPageCollection)tabPages).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTabPage(object tabPages, object page)
        {
            ((TabControl.TabPageCollection)tabPages).Add((TabPage)page);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveTabPageAt(object tabPages, int index)
        {
            ((TabControl.TabPageCollection)tabPages).RemoveAt(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSelectedTabIndex(object tabControl, int index)
        {
            ((TabControl)tabControl).SelectedIndex = index;
        }

        // --- font dialog, tool tip, clipboard, files

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontDialogFont(object dialog, object font)
        {
            ((FontDialog)dialog).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Font GetFontDialogFont(object dialog)
        {
            return ((FontDialog)dialog).Font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontDialogColor(object dialog, Color color)
        {
            ((FontDialog)dialog).Color = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetFontDialogColor(object dialog)
        {
            return ((FontDialog)dialog).Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontDialogShowColor(object dialog, bool value)
        {
            ((FontDialog)dialog).ShowColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowToolTip(object toolTip, object text, object control, Point position, int duration)
        {
            ((ToolTip)toolTip).Show((string)text, (IWin32Window)control, position, duration);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyTextToClipboard(object text)
        {
            Clipboard.SetText((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetClipboardImage()
        {
            return Clipboard.GetImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object LoadImageFile(object path)
        {
            return Image.FromFile((string)path);
        }

        // --- numbers, threads

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ConvertToInt(double value)
        {
            return Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSquareRoot(int value)
        {
            return Math.Sqrt(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertLongToBytes(long value)
        {
            return BitConverter.GetBytes(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Sleep(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        // --- chat boxes and records

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPopoutImageWhenDoubleClick(object chatBox, bool value)
        {
            ((ZenroNex.Controls.ChatBox)chatBox).PopoutImageWhenDoubleClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InsertChatImage(object chatBox, object image)
        {
            ((ZenroNex.Controls.ChatBox)chatBox).InsertImage((Image)image);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ScrollTextToCaret(object chatBox)
        {
            ((ZenroNex.Controls.ChatBox)chatBox).ScrollToCaret();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChatContent(object chatBox)
        {
            return ((ZenroNex.Controls.ChatBox)chatBox).GetContent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChatContentEmpty(object content)
        {
            return ((ZenroNex.Controls.ChatBoxContent)content).IsEmpty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChatTaskId(object content, long taskId)
        {
            ((ZenroNex.Controls.ChatBoxContent)content).TaskID = taskId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadChatRecordPage(object persister, ZenroNex.Records.ChatRecordTimeScope scope, object myId, object friendId, int pageSize, int pageIndex)
        {
            return ((VeldeLia.Core.IChatRecordPersister)persister).GetChatRecordPage(scope, (string)myId, (string)friendId, pageSize, pageIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveChatMessageRecord(object persister, object record)
        {
            ((VeldeLia.Core.IChatRecordPersister)persister).InsertChatMessageRecord((ZenroNex.Records.ChatMessageRecord)record);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChatRecordCount(object records)
        {
            return ((System.Collections.Generic.List<ZenroNex.Records.ChatMessageRecord>)records).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChatRecordContent(object record)
        {
            return ((ZenroNex.Records.ChatMessageRecord)record).Content;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChatRecordSpeakerId(object record)
        {
            return ((ZenroNex.Records.ChatMessageRecord)record).SpeakerID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetChatRecordTime(object record)
        {
            return ((ZenroNex.Records.ChatMessageRecord)record).OccureTime;
        }

        // --- settings and application services

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemFont(object settings, object font)
        {
            ((VeldeLia.SystemSettings)settings).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemFontColor(object settings, Color color)
        {
            ((VeldeLia.SystemSettings)settings).FontColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetChatFormSize(object settings, Size size)
        {
            ((VeldeLia.SystemSettings)settings).ChatFormSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveSystemSettings(object settings)
        {
            ((VeldeLia.SystemSettings)settings).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetPrimaryAppService()
        {
            return ClientCore.ClientState.GetConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetSecondaryAppService()
        {
            return ClientCore.ClientState.GetAppTitle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetTertiaryAppService()
        {
            return ClientCore.ClientState.GetRemotingService();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DialogResult ShowMessageBox(object text, object caption)
        {
            return MessageBoxEx.Show((string)text, (string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClientSession()
        {
            return Storage.MessageStore.Instance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMessageText(object item)
        {
            return ((VeldeLia.QuiklyMsgItem)item).Msg;
        }

        // --- engine, room handler, tasks

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SendCustomizeData(object outter, object userId, int informationType, object info)
        {
            ((ESPlus.Application.CustomizeInfo.Passive.ICustomizeOutter)outter).Send((string)userId, informationType, (byte[])info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRapidConnected(object engine)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)engine).Connected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetCurrentUserId(object engine)
        {
            return ((ESPlus.Rapid.IRapidPassiveEngine)engine).CurrentUserID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object BuildOfflineComment(object userId)
        {
            return VeldeLia.Core.Comment4OfflineFile.BuildComment((string)userId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetContentSourceItem(object handler)
        {
            return ((RoomCommands.RoomCommandHandler)handler).CreateMultimediaManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUserPower(object handler, VeldeLia.UserPower power)
        {
            return ((RoomCommands.RoomCommandHandler)handler).HasPower(power);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RegisterTask(object handler, object task)
        {
            ((RoomCommands.RoomCommandHandler)handler).LogTask((VeldeLia.Task)task);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachTask(object handler, object task)
        {
            ((RoomCommands.RoomCommandHandler)handler).SendLongPayTouch((VeldeLia.Task)task);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static VeldeLia.TaskPlatform GetTaskPlatform(object task)
        {
            return ((VeldeLia.Task)task).Platform;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetCurrentTask()
        {
            return this.currentTask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetCurrentTask(object task)
        {
            this.currentTask = (VeldeLia.Task)task;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOutputAudioEnabled(object manager, bool value)
        {
            ((SOLTADEX.Passive.IMultimediaManager)manager).OutputAudio = value;
        }

        // --- call window, audio panel, dialogs

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitializeChatSession(object session, object engine, object manager)
        {
            ((VideoCallClient.VideoCallForm)session).Setup((ESPlus.Rapid.IRapidPassiveEngine)engine, (SOLTADEX.Passive.IMultimediaManager)manager);
        }

        // The friend hung up (ReleaseCall): the call window closes without telling the friend back.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InvokeSessionStep(object session)
        {
            ((VideoCallClient.VideoCallForm)session).ResetDevices();
        }

        // The friend accepted (EndCallSession(true), a second after the answer, while the friend's
        // call window sets up): the asking side's window, made with skipAutoConnect, connects now.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseChatSession(object session)
        {
            ((VideoCallClient.VideoCallForm)session).ConnectDevices();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HandleUserSession(object host, object user, object chatForm)
        {
            ((ChatClient5.MainForm)host).OpenChatWindow((VeldeLia.TBUser)user, (ChatForm)chatForm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMediaEnabled(object panel)
        {
            return ((AudioMonitor.Forms.AudioMonitorPanel)panel).MediaEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMediaEnabled(object panel, bool value)
        {
            ((AudioMonitor.Forms.AudioMonitorPanel)panel).MediaEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMultimediaReady(object panel)
        {
            return ((AudioMonitor.Forms.AudioMonitorPanel)panel).MultimediaReady;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachMultimediaManager(object panel, object manager)
        {
            ((AudioMonitor.Forms.AudioMonitorPanel)panel).AttachMultimediaManager((SOLTADEX.Passive.IMultimediaManager)manager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseMultimedia(object panel)
        {
            ((AudioMonitor.Forms.AudioMonitorPanel)panel).ReleaseMultimedia();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OnFileTransferViewerDisposed(object viewer)
        {
            ((Control)viewer).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCaptureCursor(object capture, bool value)
        {
            ((_SCREEN_CAPTURE.FrmCapture)capture).IsCaptureCursor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCaptureFromClipboard(object capture, bool value)
        {
            ((_SCREEN_CAPTURE.FrmCapture)capture).IsFromClipBoard = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTaskSourceItem(object dialog)
        {
            return ((HandWritingDialogs.HandWritingDialog)dialog).HandWritingImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessLongId(object form, long taskId)
        {
            ((PasswordPrompt.PasswordPromptForm)form).TaskID = taskId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteText(object form, object userId)
        {
            ((ChatClient2.MessageForm)form).UserID = (string)userId;
        }

        // --- tabs found by their title

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int FindFileIndex(string title)
        {
            // Index of the first tab titled title, or -1 when no tab has it.
            for (int i = 0; i < accountState.TabPages.Count; i++)
            {
                if (accountState.TabPages[i].Text == title)
                {
                    return i;
                }
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ContainsFileName(string title)
        {
            return FindFileIndex(title) >= 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddTransferTabByName(object projectId)
        {
            // The transfer list (contentControl) lists the new project (an offer to be answered
            // there) and follows it itself; the project needs its tab, titled clipboardMonitor
            // (the tab DrainPendingItems removes), laid out like the other tabs.
            ((ZenroNex.Controls.FileTransferingViewer)contentControl).AddProject((string)projectId);
            if (ContainsFileName(clipboardMonitor))
            {
                SetSelectedTabIndex(accountState, FindFileIndex(clipboardMonitor));
                return;
            }
            TabPage page = new TabPage(clipboardMonitor);
            SetControlBackColor(page, GetWhiteColor());
            Panel panel = new Panel();
            AddChildControl(GetControlChildren(page), panel);
            SetControlBackColor(panel, GetTransparentColor());
            SetControlDock(panel, DockStyle.Fill);
            AddChildControl(GetControlChildren(panel), contentControl);
            SetControlDock(contentControl, DockStyle.Fill);
            AddTabPage(GetTabPages(accountState), page);
            SetSelectedTabIndex(accountState, FindFileIndex(clipboardMonitor));
            LayoutControls();
        }

        // --- file pickers (null when cancelled)

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object ShowFilePicker(object title)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = (string)title;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object ShowFolderPicker(bool showNewFolderButton)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.ShowNewFolderButton = showNewFolderButton;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object ShowOpenFileDialog(object title, object initialDirectory, object extensions)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                string patterns = string.Join(";", (string[])extensions);
                dialog.Title = (string)title;
                dialog.Filter = patterns + "|" + patterns;
                if (initialDirectory != null)
                {
                    dialog.InitialDirectory = (string)initialDirectory;
                }
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultResource()
        {
            // The picture of the toolbar's first label was lost: a blank placeholder.
            return new Bitmap(1, 1);
        }

        // --- handlers whose wiring survives but whose bodies were lost

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnToolbarButtonClick(object sender, EventArgs e)
        {
            // The text button next to the task button of the top toolbar. OnSendTaskClick is the
            // one text-button handler of this form that nothing else wires, so it is taken as this.
            OnSendTaskClick(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRetryTimerElapsed(object sender, EventArgs e)
        {
            // TextChanged of the input box; its body was lost and nothing in the form waits on it.
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChannelConnected(ESPlus.Application.P2PSession.Passive.P2PChannelState state)
        {
            // Only unhooked in OnFormClosing; the lost constructor hooked it. Body lost.
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChannelDisconnected(ESPlus.Application.P2PSession.Passive.P2PChannelState state)
        {
            // Only unhooked in OnFormClosing; the lost constructor hooked it. Body lost.
        }

        // --- called by the tabbed container (ChatClient5.MainForm)

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetTitle()
        {
            // The title the container shows for this form; it falls back to the user's name
            // when this is empty.
            return Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void eXlS314eLS(int value)
        {
            // Called with 0 each time the container brings this form to the front; its body was
            // lost and the container needs nothing back from it.
        }
    }
}
