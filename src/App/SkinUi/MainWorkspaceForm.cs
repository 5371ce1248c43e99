using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;

namespace App.SkinUi
{
    internal partial class MainWorkspaceForm : VeldeLia.TaskCtrls.WorkSpace
    {
        /// <summary>
        /// Every helper casts its object argument to the concrete control type, so the wrong type
        /// throws InvalidCastException and a null target throws NullReferenceException when the
        /// member is set.
        /// </summary>
        internal static void SetToolStripItemRadius(object toolStrip, int value) => ((SkinToolStrip)toolStrip).ItemRadius = value;

        internal static void SetToolStripItemRadiusStyle(object toolStrip, RoundStyle value) => ((SkinToolStrip)toolStrip).ItemRadiusStyle = value;

        internal static void SetToolStripRadiusStyle(object toolStrip, RoundStyle value) => ((SkinToolStrip)toolStrip).RadiusStyle = value;

        internal static void SetToolStripSkinAllColor(object toolStrip, bool value) => ((SkinToolStrip)toolStrip).SkinAllColor = value;

        internal static void SetToolStripTitleAnamorphosis(object toolStrip, bool value) => ((SkinToolStrip)toolStrip).TitleAnamorphosis = value;

        internal static void SetToolStripTitleColor(object toolStrip, Color value) => ((SkinToolStrip)toolStrip).TitleColor = value;

        internal static void SetToolStripTitleRadius(object toolStrip, int value) => ((SkinToolStrip)toolStrip).TitleRadius = value;

        internal static void SetToolStripTitleRadiusStyle(object toolStrip, RoundStyle value) => ((SkinToolStrip)toolStrip).TitleRadiusStyle = value;

        internal static void SetToolStripItemDisplayStyle(object item, ToolStripItemDisplayStyle value) => ((ToolStripItem)item).DisplayStyle = value;

        internal static object LoadPrimaryResource() => VeldeLia.Properties.Resources.LoadBitmap45();

        /// <summary>
        /// A null text passes the string cast and clears the tooltip; any non-string throws.
        /// </summary>
        internal static void SetToolStripItemToolTipText(object item, object text) => ((ToolStripItem)item).ToolTipText = (string)text;

        /// <summary>
        /// The handler must be an EventHandler itself; another delegate type with the same
        /// signature still fails the cast.
        /// </summary>
        internal static void AddToolStripItemClickHandler(object item, object handler) => ((ToolStripItem)item).Click += (EventHandler)handler;

        internal static object LoadSecondaryResource() => VeldeLia.Properties.Resources.LoadBitmap46();

        /// <summary>
        /// Pixels of this colour become transparent once it is set as an item's
        /// ImageTransparentColor.
        /// </summary>
        internal static Color GetTransparentKeyColor() => Color.Magenta;

        internal static void SetToolStripItemTransparentColor(object item, Color value) => ((ToolStripItem)item).ImageTransparentColor = value;

        internal static void SetToolStripItemMargin(object item, Padding value) => ((ToolStripItem)item).Margin = value;

        internal static object LoadTertiaryResource() => VeldeLia.Properties.Resources.LoadBitmap44();

        internal static void SetToolStripItemImageScaling(object item, ToolStripItemImageScaling value) => ((ToolStripItem)item).ImageScaling = value;

        internal static object LoadAuxiliaryResource() => VeldeLia.Properties.Resources.LoadBitmap47();

        internal static void SetSkinLabelArtTextStyle(object label, ArtTextStyle value) => ((SkinLabel)label).ArtTextStyle = value;

        internal static void SetSkinLabelBorderColor(object label, Color value) => ((SkinLabel)label).BorderColor = value;

        /// <summary>
        /// This follows the user's Windows colour settings, unlike the fixed transparent key.
        /// </summary>
        internal static Color GetHighlightColor() => SystemColors.MenuHighlight;

        internal static void SetContainerAutoScaleDimensions(object container, SizeF value) => ((ContainerControl)container).AutoScaleDimensions = value;

        internal static void SetContainerAutoScaleMode(object container, AutoScaleMode value) => ((ContainerControl)container).AutoScaleMode = value;

        internal static object GetControlChildren(object control) => ((Control)control).Controls;

        internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

        internal static void SetControlSize(object control, Size value) => ((Control)control).Size = value;

        /// <summary>
        /// This only balances an earlier SuspendLayout; passing true applies pending layout at
        /// once.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);

        internal static void PerformControlLayout(object control) => ((Control)control).PerformLayout();

        /// <summary>
        /// This accepts any Control, not only containers, and does the same as ResumeControlLayout.
        /// </summary>
        internal static void ResumeContainerLayout(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);
    }
}
