using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using ESBasic.Helpers;
using ESBasic.Security;
using ESBasic.ObjectManagement.Managers;
using ESBasic.ObjectManagement.Forms;
using VeldeLia;
using VeldeLia.Properties;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ZenroNex.Controls;
using KbmWiuWhfl8uQsI5pS;

namespace ChatClient4
{
    internal partial class ChatForm : Forms2.SkinFormBase, WeldaVodForm<string>, IChatHost
    {
        /// <summary>
        /// Each helper here takes its target as object and casts it. A target of another type
        /// throws InvalidCastException, and a null target throws NullReferenceException at the
        /// member access. This helper adds a handler and replaces none, so passing the same
        /// delegate twice makes it run twice per mouse-up. b must be a MouseEventHandler exactly; a
        /// delegate of another type with the same signature still fails the cast.
        /// </summary>
        internal static void AddToolStripItemMouseUpHandler(object a, object b)
        {
            ((ToolStripItem) a).MouseUp += (MouseEventHandler) b;
        }

        /// <summary>
        /// Alignment takes effect only when the owning ToolStrip stacks its items with overflow.
        /// Other layout styles ignore it.
        /// </summary>
        internal static void SetToolStripItemAlignment(object a, ToolStripItemAlignment b)
        {
            ((ToolStripItem) a).Alignment = b;
        }

        /// <summary>
        /// The bitmap is returned as object so it can go straight into the Image setters here,
        /// which cast it back.
        /// </summary>
        internal static object GetResourceObjectYv()
        {
            return Resources.LoadBitmap155450();
        }

        /// <summary>
        /// Reading Visible back also reports false while the owning strip is hidden. Available
        /// holds the item's own setting.
        /// </summary>
        internal static void SetToolStripItemVisible(object a, bool b)
        {
            ((ToolStripItem) a).Visible = b;
        }

        internal static void SetAnimationAnimateOnlyDifferences(object a, bool b)
        {
            ((Animation) a).AnimateOnlyDifferences = b;
        }

        internal static void SetAnimationBlindCoeff(object a, PointF b)
        {
            ((Animation) a).BlindCoeff = b;
        }

        internal static void SetAnimationLeafCoeff(object a, float b)
        {
            ((Animation) a).LeafCoeff = b;
        }

        internal static void SetAnimationMaxTime(object a, float b)
        {
            ((Animation) a).MaxTime = b;
        }

        internal static void SetAnimationMinTime(object a, float b)
        {
            ((Animation) a).MinTime = b;
        }

        internal static void SetAnimationMosaicCoeff(object a, PointF b)
        {
            ((Animation) a).MosaicCoeff = b;
        }

        internal static void SetAnimationMosaicShift(object a, PointF b)
        {
            ((Animation) a).MosaicShift = b;
        }

        internal static void SetAnimationMosaicSize(object a, int b)
        {
            ((Animation) a).MosaicSize = b;
        }

        internal static void SetAnimationPadding(object a, Padding b)
        {
            ((Animation) a).Padding = b;
        }

        internal static void SetAnimationRotateCoeff(object a, float b)
        {
            ((Animation) a).RotateCoeff = b;
        }

        internal static void SetAnimationRotateLimit(object a, float b)
        {
            ((Animation) a).RotateLimit = b;
        }

        internal static void SetAnimationScaleCoeff(object a, PointF b)
        {
            ((Animation) a).ScaleCoeff = b;
        }

        internal static void SetAnimationSlideCoeff(object a, PointF b)
        {
            ((Animation) a).SlideCoeff = b;
        }

        internal static void SetAnimationTimeCoeff(object a, float b)
        {
            ((Animation) a).TimeCoeff = b;
        }

        internal static void SetAnimationTransparencyCoeff(object a, float b)
        {
            ((Animation) a).TransparencyCoeff = b;
        }

        /// <summary>
        /// b must be an Animation or null. Any other type throws InvalidCastException.
        /// </summary>
        internal static void SetSkinTabControlAnimation(object a, object b)
        {
            ((SkinTabControl) a).Animation = (Animation) b;
        }

        internal static void SetSkinTabControlAnimationStart(object a, bool b)
        {
            ((SkinTabControl) a).AnimationStart = b;
        }

        internal static void SetSkinTabControlAnimatorType(object a, AnimationType b)
        {
            ((SkinTabControl) a).AnimatorType = b;
        }

        internal static void SetSkinTabControlCloseRect(object a, Rectangle b)
        {
            ((SkinTabControl) a).CloseRect = b;
        }

        /// <summary>
        /// The width of ItemSize is used only when SizeMode is Fixed. The height applies in every
        /// size mode.
        /// </summary>
        internal static void SetTabControlItemSize(object a, Size b)
        {
            ((TabControl) a).ItemSize = b;
        }

        /// <summary>
        /// A null b passes the cast and is stored as null. The same holds for the other Image,
        /// Cursor and Animation helpers in this part.
        /// </summary>
        internal static void SetSkinTabControlPageArrowDown(object a, object b)
        {
            ((SkinTabControl) a).PageArrowDown = (Image) b;
        }

        internal static void SetSkinTabControlPageArrowHover(object a, object b)
        {
            ((SkinTabControl) a).PageArrowHover = (Image) b;
        }

        internal static void SetSkinTabControlPageCloseHover(object a, object b)
        {
            ((SkinTabControl) a).PageCloseHover = (Image) b;
        }

        internal static void SetSkinTabControlPageCloseNormal(object a, object b)
        {
            ((SkinTabControl) a).PageCloseNormal = (Image) b;
        }

        internal static void SetSkinTabControlPageDown(object a, object b)
        {
            ((SkinTabControl) a).PageDown = (Image) b;
        }

        internal static void SetSkinTabControlPageHover(object a, object b)
        {
            ((SkinTabControl) a).PageHover = (Image) b;
        }

        internal static void SetSkinTabControlPageImagePosition(object a, SkinTabControl.ePageImagePosition b)
        {
            ((SkinTabControl) a).PageImagePosition = b;
        }

        internal static void SetSkinTabControlPageNormal(object a, object b)
        {
            ((SkinTabControl) a).PageNorml = (Image) b;
        }

        internal static void SetTabControlSizeMode(object a, TabSizeMode b)
        {
            ((TabControl) a).SizeMode = b;
        }

        /// <summary>
        /// This has no visible effect until a BackgroundImage is set.
        /// </summary>
        internal static void SetControlBackgroundImageLayout(object a, ImageLayout b)
        {
            ((Control) a).BackgroundImageLayout = b;
        }

        internal static void SetSkinPanelControlState(object a, ControlState b)
        {
            ((SkinPanel) a).ControlState = b;
        }

        internal static void SetSkinPanelDownBack(object a, object b)
        {
            ((SkinPanel) a).DownBack = (Image) b;
        }

        /// <summary>
        /// Margin spaces the control from its neighbours only under a layout that honors it, such
        /// as FlowLayoutPanel or TableLayoutPanel. Absolute positioning ignores it.
        /// </summary>
        internal static void SetControlMargin(object a, Padding b)
        {
            ((Control) a).Margin = b;
        }

        internal static void SetSkinPanelMouseBack(object a, object b)
        {
            ((SkinPanel) a).MouseBack = (Image) b;
        }

        internal static void SetSkinPanelNormalBack(object a, object b)
        {
            ((SkinPanel) a).NormlBack = (Image) b;
        }

        internal static void SetSkinPanelPalace(object a, bool b)
        {
            ((SkinPanel) a).Palace = b;
        }

        internal static object GetResourceObjectKs()
        {
            return Resources.LoadBitmap11();
        }

        internal static void SetSkinPanelRadius(object a, int b)
        {
            ((SkinPanel) a).Radius = b;
        }

        internal static void SetSkinPanelRoundStyle(object a, RoundStyle b)
        {
            ((SkinPanel) a).RoundStyle = b;
        }

        internal static void SetSkinPanelBackRectangle(object a, Rectangle b)
        {
            ((SkinPanel) a).BackRectangle = b;
        }

        internal static object GetResourceObjectSv()
        {
            return Resources.Bitmap11;
        }

        internal static object GetResourceObjectXi()
        {
            return Resources.BitmapResource38();
        }

        internal static void SetSkinLabelArtTextStyle(object a, ArtTextStyle b)
        {
            ((SkinLabel) a).ArtTextStyle = b;
        }

        internal static void SetSkinLabelBorderColor(object a, Color b)
        {
            ((SkinLabel) a).BorderColor = b;
        }

        internal static void SetSkinLabelBorderSize(object a, int b)
        {
            ((SkinLabel) a).BorderSize = b;
        }

        /// <summary>
        /// Returned as object to match the cursor parameter of SetControlCursor and
        /// SetSkinAnimatorCursor.
        /// </summary>
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// b must be a Cursor or null. Any other type throws InvalidCastException.
        /// </summary>
        internal static void SetControlCursor(object a, object b)
        {
            ((Control) a).Cursor = (Cursor) b;
        }

        internal static void SetSkinAnimatorAnimationType(object a, AnimationType b)
        {
            ((SkinAnimator) a).AnimationType = b;
        }

        internal static void SetSkinAnimatorCursor(object a, object b)
        {
            ((SkinAnimator) a).Cursor = (Cursor) b;
        }

        /// <summary>
        /// b must be an Animation or null, as with the tab control's animation setter.
        /// </summary>
        internal static void SetSkinAnimatorDefaultAnimation(object a, object b)
        {
            ((SkinAnimator) a).DefaultAnimation = (Animation) b;
        }

        internal static void SetGifBoxBorderColor(object a, Color b)
        {
            ((GifBox) a).BorderColor = b;
        }

        /// <summary>
        /// Returned as object for the same cursor setters as GetDefaultCursor.
        /// </summary>
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetGifBoxImage(object a, object b)
        {
            ((GifBox) a).Image = (Image) b;
        }

        /// <summary>
        /// With TabStop false, the Tab key skips the control, but a click or code can still focus
        /// it.
        /// </summary>
        internal static void SetControlTabStop(object a, bool b)
        {
            ((Control) a).TabStop = b;
        }

        internal static void SetSkinContextMenuStripArrow(object a, Color b)
        {
            ((SkinContextMenuStrip) a).Arrow = b;
        }

        internal static void SetSkinContextMenuStripBack(object a, Color b)
        {
            ((SkinContextMenuStrip) a).Back = b;
        }

        internal static void SetSkinContextMenuStripBackRadius(object a, int b)
        {
            ((SkinContextMenuStrip) a).BackRadius = b;
        }

        internal static void SetSkinContextMenuStripBase(object a, Color b)
        {
            ((SkinContextMenuStrip) a).Base = b;
        }

        internal static void SetSkinContextMenuStripDropDownImageSeparator(object a, Color b)
        {
            ((SkinContextMenuStrip) a).DropDownImageSeparator = b;
        }

        internal static void SetSkinContextMenuStripFore(object a, Color b)
        {
            ((SkinContextMenuStrip) a).Fore = b;
        }

        internal static void SetSkinContextMenuStripHoverFore(object a, Color b)
        {
            ((SkinContextMenuStrip) a).HoverFore = b;
        }

        internal static void SetSkinContextMenuStripItemAnamorphosis(object a, bool b)
        {
            ((SkinContextMenuStrip) a).ItemAnamorphosis = b;
        }

        internal static void SetSkinContextMenuStripItemBorder(object a, Color b)
        {
            ((SkinContextMenuStrip) a).ItemBorder = b;
        }

        internal static void SetSkinContextMenuStripItemBorderShow(object a, bool b)
        {
            ((SkinContextMenuStrip) a).ItemBorderShow = b;
        }

        internal static void SetSkinContextMenuStripItemHover(object a, Color b)
        {
            ((SkinContextMenuStrip) a).ItemHover = b;
        }

        internal static void SetSkinContextMenuStripItemPressed(object a, Color b)
        {
            ((SkinContextMenuStrip) a).ItemPressed = b;
        }

        internal static void SetSkinContextMenuStripItemRadius(object a, int b)
        {
            ((SkinContextMenuStrip) a).ItemRadius = b;
        }

        internal static void SetSkinContextMenuStripItemRadiusStyle(object a, RoundStyle b)
        {
            ((SkinContextMenuStrip) a).ItemRadiusStyle = b;
        }

        internal static void SetSkinContextMenuStripItemSplitter(object a, Color b)
        {
            ((SkinContextMenuStrip) a).ItemSplitter = b;
        }

        internal static void SetSkinContextMenuStripRadiusStyle(object a, RoundStyle b)
        {
            ((SkinContextMenuStrip) a).RadiusStyle = b;
        }

        internal static void SetSkinContextMenuStripSkinAllColor(object a, bool b)
        {
            ((SkinContextMenuStrip) a).SkinAllColor = b;
        }

        internal static void SetSkinContextMenuStripTitleAnamorphosis(object a, bool b)
        {
            ((SkinContextMenuStrip) a).TitleAnamorphosis = b;
        }

        internal static void SetSkinContextMenuStripTitleColor(object a, Color b)
        {
            ((SkinContextMenuStrip) a).TitleColor = b;
        }

        internal static void SetSkinContextMenuStripTitleRadius(object a, int b)
        {
            ((SkinContextMenuStrip) a).TitleRadius = b;
        }

        internal static void SetSkinContextMenuStripTitleRadiusStyle(object a, RoundStyle b)
        {
            ((SkinContextMenuStrip) a).TitleRadiusStyle = b;
        }

        /// <summary>
        /// A handler can set e.Cancel to true to keep the drop-down from opening. Every call adds
        /// one more subscriber and removes none.
        /// </summary>
        internal static void AddToolStripDropDownOpeningHandler(object a, object b)
        {
            ((ToolStripDropDown) a).Opening += (CancelEventHandler) b;
        }

        internal static void SetTextBoxBaseBorderStyle(object a, BorderStyle b)
        {
            ((TextBoxBase) a).BorderStyle = b;
        }

        internal static void SetChatBoxContextMenuMode(object a, ChatBoxContextMenuMode b)
        {
            ((ChatBox) a).ContextMenuMode = b;
        }

        internal static void SetChatBoxPopoutImageWhenDoubleClick(object a, bool b)
        {
            ((ChatBox) a).PopoutImageWhenDoubleClick = b;
        }

        /// <summary>
        /// TextChanged also fires when Text is assigned in code, not only when the user types. Any
        /// Text set after this call runs the handler during setup.
        /// </summary>
        internal static void AddControlTextChangedHandler(object a, object b)
        {
            ((Control) a).TextChanged += (EventHandler) b;
        }

        /// <summary>
        /// A read-only box still lets the user select and copy its text.
        /// </summary>
        internal static void SetTextBoxBaseReadOnly(object a, bool b)
        {
            ((TextBoxBase) a).ReadOnly = b;
        }

        internal static void SetSkinWaterTextBoxWaterColor(object a, Color b)
        {
            ((SkinWaterTextBox) a).WaterColor = b;
        }

        /// <summary>
        /// b must be a string or null. Any other type throws InvalidCastException.
        /// </summary>
        internal static void SetSkinWaterTextBoxWaterText(object a, object b)
        {
            ((SkinWaterTextBox) a).WaterText = (string) b;
        }

        /// <summary>
        /// A null b clears the accept button. Otherwise b must implement IButtonControl, and
        /// pressing Enter on the form then clicks it.
        /// </summary>
        internal static void SetFormAcceptButton(object a, object b)
        {
            ((Form) a).AcceptButton = (IButtonControl) b;
        }

        /// <summary>
        /// These dimensions record the size the layout was designed at. Scaling compares them with
        /// the current font or DPI, as chosen by AutoScaleMode.
        /// </summary>
        internal static void SetContainerControlAutoScaleDimensions(object a, SizeF b)
        {
            ((ContainerControl) a).AutoScaleDimensions = b;
        }

        internal static void SetContainerControlAutoScaleMode(object a, AutoScaleMode b)
        {
            ((ContainerControl) a).AutoScaleMode = b;
        }

        internal static void SetCCSkinMainBack(object a, object b)
        {
            ((CCSkinMain) a).Back = (Image) b;
        }

        internal static object GetResourceObjectFd()
        {
            return Resources.LoadBitmap122();
        }

        internal static void SetCCSkinMainBorderPalace(object a, object b)
        {
            ((CCSkinMain) a).BorderPalace = (Image) b;
        }

        /// <summary>
        /// A null b clears the cancel button. Otherwise pressing Escape on the form clicks b.
        /// </summary>
        internal static void SetFormCancelButton(object a, object b)
        {
            ((Form) a).CancelButton = (IButtonControl) b;
        }

        internal static void SetCCSkinMainCanResize(object a, bool b)
        {
            ((CCSkinMain) a).CanResize = b;
        }

        internal static void SetCCSkinMainCaptionHeight(object a, int b)
        {
            ((CCSkinMain) a).CaptionHeight = b;
        }

        internal static void SetFormClientSize(object a, Size b)
        {
            ((Form) a).ClientSize = b;
        }

        internal static object GetResourceObjectEi()
        {
            return Resources.LoadBitmap17();
        }

        internal static void SetCCSkinMainCloseDownBack(object a, object b)
        {
            ((CCSkinMain) a).CloseDownBack = (Image) b;
        }

        internal static object GetResourceObjectAt()
        {
            return Resources.LoadBitmap18();
        }

        internal static void SetCCSkinMainCloseMouseBack(object a, object b)
        {
            ((CCSkinMain) a).CloseMouseBack = (Image) b;
        }
    }
}
