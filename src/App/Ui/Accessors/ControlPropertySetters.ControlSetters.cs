using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VeldeLia;
using System.Media;
namespace App.Ui.Accessors
{
    partial class ControlPropertySetters : Forms2.SkinFormBase {

        /// <summary>
        /// Every helper here takes its receiver as object and casts it, so a receiver of another
        /// type throws InvalidCastException and a null receiver throws NullReferenceException. A
        /// string argument may be null, but a non-string object is never converted and throws.
        /// </summary>
        internal static void SetOperatorId(object a, object b) {
            ((VeldeLia.SetUserStateBool)(a)).OperatorID = ((string)(b));

        }

        /// <summary>
        /// Copies the membership level onto the user-state request; the receiver must be a
        /// SetUserStateBool.
        /// </summary>
        internal static void SetMemberVip(object a, VeldeLia.MemberVIP b) {
            ((VeldeLia.SetUserStateBool)(a)).MemberVip = b;

        }

        internal static void SetRecvId(object a, object b) {
            ((VeldeLia.SetUserStateBool)(a)).RecvID = ((string)(b));

        }

        /// <summary>
        /// Each SuspendLayout call needs a matching ResumeLayout, and the calls nest, so one
        /// missing resume leaves the control's layout suspended.
        /// </summary>
        internal static void SuspendControlLayout(object a) {
            ((System.Windows.Forms.Control)(a)).SuspendLayout();

        }

        /// <summary>
        /// BeginInit must be paired with EndInit on the same object, or the component's deferred
        /// initialization is not completed.
        /// </summary>
        internal static void BeginInitialize(object a) {
            ((System.ComponentModel.ISupportInitialize)(a)).BeginInit();

        }

        /// <summary>
        /// Same effect as SuspendControlLayout, with the same rule about a matching ResumeLayout.
        /// </summary>
        internal static void SuspendContainerLayout(object a) {
            ((System.Windows.Forms.Control)(a)).SuspendLayout();

        }

        /// <summary>
        /// Returns the live ControlCollection, which AddControl expects as its first argument.
        /// </summary>
        internal static object GetControls(object a) {
            return (object)(((System.Windows.Forms.Control)(a)).Controls);

        }

        internal static void AddControl(object a, object b) {
            ((System.Windows.Forms.Control.ControlCollection)(a)).Add(((System.Windows.Forms.Control)(b)));

        }

        internal static void SetPanelControlState(object a, CCWin.SkinClass.ControlState b) {
            ((CCWin.SkinControl.SkinPanel)(a)).ControlState = b;

        }

        internal static void SetPanelDownBack(object a, object b) {
            ((CCWin.SkinControl.SkinPanel)(a)).DownBack = ((Image)(b));

        }

        internal static void SetControlLocation(object a, System.Drawing.Point b) {
            ((System.Windows.Forms.Control)(a)).Location = b;

        }

        internal static void SetPanelMouseBack(object a, object b) {
            ((CCWin.SkinControl.SkinPanel)(a)).MouseBack = ((Image)(b));

        }

        internal static void SetControlName2(object a, object b) {
            ((System.Windows.Forms.Control)(a)).Name = ((string)(b));

        }

        internal static void SetPanelNormalBack(object a, object b) {
            ((CCWin.SkinControl.SkinPanel)(a)).NormlBack = ((Image)(b));

        }

        internal static void SetControlSize(object a, System.Drawing.Size b) {
            ((System.Windows.Forms.Control)(a)).Size = b;

        }

        internal static void SetControlTabIndex(object a, int b) {
            ((System.Windows.Forms.Control)(a)).TabIndex = b;

        }

        internal static void SetButtonControlState(object a, CCWin.SkinClass.ControlState b) {
            ((CCWin.SkinControl.SkinButton)(a)).ControlState = b;

        }

        internal static void SetButtonDownBack(object a, object b) {
            ((CCWin.SkinControl.SkinButton)(a)).DownBack = ((Image)(b));

        }

        internal static void SetButtonInheritColor(object a, bool b) {
            ((CCWin.SkinControl.SkinButton)(a)).InheritColor = b;

        }

        internal static void SetButtonMouseBack(object a, object b) {
            ((CCWin.SkinControl.SkinButton)(a)).MouseBack = ((Image)(b));

        }

        internal static void SetButtonNormalBack(object a, object b) {
            ((CCWin.SkinControl.SkinButton)(a)).NormlBack = ((Image)(b));

        }

        /// <summary>
        /// This casts only to ButtonBase, so it accepts any button-derived control, not only
        /// SkinButton.
        /// </summary>
        internal static void SetButtonUseVisualStyleBackColor(object a, bool b) {
            ((System.Windows.Forms.ButtonBase)(a)).UseVisualStyleBackColor = b;

        }

        /// <summary>
        /// The handler is appended with +=, so registering it twice makes it run twice on each
        /// click. A null delegate adds nothing.
        /// </summary>
        internal static void AddControlClickHandler(object a, object b) {
            ((System.Windows.Forms.Control)(a)).Click += ((System.EventHandler)(b));

        }

        internal static void SetLabelArtTextStyle(object a, CCWin.SkinControl.ArtTextStyle b) {
            ((CCWin.SkinControl.SkinLabel)(a)).ArtTextStyle = b;

        }

        internal static Color GetWhiteColor() {
            return Color.White;

        }

        internal static void SetLabelBorderColor(object a, System.Drawing.Color b) {
            ((CCWin.SkinControl.SkinLabel)(a)).BorderColor = b;

        }

        internal static void SetControlFont(object a, object b) {
            ((System.Windows.Forms.Control)(a)).Font = ((System.Drawing.Font)(b));

        }

        /// <summary>
        /// This casts to Label, so any Label subclass is accepted.
        /// </summary>
        internal static void SetLabelTextAlign(object a, System.Drawing.ContentAlignment b) {
            ((System.Windows.Forms.Label)(a)).TextAlign = b;

        }

        internal static void SetControlBackgroundImageLayout(object a, System.Windows.Forms.ImageLayout b) {
            ((System.Windows.Forms.Control)(a)).BackgroundImageLayout = b;

        }

        internal static void SetPictureBoxSizeMode(object a, System.Windows.Forms.PictureBoxSizeMode b) {
            ((System.Windows.Forms.PictureBox)(a)).SizeMode = b;

        }

        /// <summary>
        /// Same as SetControlTabIndex, but the receiver must be a PictureBox.
        /// </summary>
        internal static void SetPictureBoxTabIndex(object a, int b) {
            ((System.Windows.Forms.PictureBox)(a)).TabIndex = b;

        }

        internal static void SetPictureBoxTabStop(object a, bool b) {
            ((System.Windows.Forms.PictureBox)(a)).TabStop = b;

        }

        /// <summary>
        /// With true, the control can size itself to its content and replace the Size set by
        /// SetControlSize.
        /// </summary>
        internal static void SetControlAutoSize(object a, bool b) {
            ((System.Windows.Forms.Control)(a)).AutoSize = b;

        }

        internal static void SetCheckBoxControlState(object a, CCWin.SkinClass.ControlState b) {
            ((CCWin.SkinControl.SkinCheckBox)(a)).ControlState = b;

        }

        internal static void SetCheckBoxDownBack(object a, object b) {
            ((CCWin.SkinControl.SkinCheckBox)(a)).DownBack = ((Image)(b));

        }

        internal static void SetCheckBoxMouseBack(object a, object b) {
            ((CCWin.SkinControl.SkinCheckBox)(a)).MouseBack = ((Image)(b));

        }

        internal static void SetCheckBoxNormalBack(object a, object b) {
            ((CCWin.SkinControl.SkinCheckBox)(a)).NormlBack = ((Image)(b));

        }

        internal static void SetCheckBoxSelectedDownBack(object a, object b) {
            ((CCWin.SkinControl.SkinCheckBox)(a)).SelectedDownBack = ((Image)(b));

        }

        internal static void SetCheckBoxSelectedMouseBack(object a, object b) {
            ((CCWin.SkinControl.SkinCheckBox)(a)).SelectedMouseBack = ((Image)(b));

        }

        internal static void SetCheckBoxSelectedNormalBack(object a, object b) {
            ((CCWin.SkinControl.SkinCheckBox)(a)).SelectedNormlBack = ((Image)(b));

        }

        /// <summary>
        /// This casts to CheckBox; setting CheckState also updates Checked.
        /// </summary>
        internal static void SetCheckBoxCheckState(object a, System.Windows.Forms.CheckState b) {
            ((System.Windows.Forms.CheckBox)(a)).CheckState = b;

        }

        internal static void SetTextBoxIcon(object a, object b) {
            ((CCWin.SkinControl.SkinTextBox)(a)).Icon = ((Image)(b));

        }

        internal static void SetTextBoxIconIsButton(object a, bool b) {
            ((CCWin.SkinControl.SkinTextBox)(a)).IconIsButton = b;

        }

        internal static void SetTextBoxIconMouseState(object a, CCWin.SkinClass.ControlState b) {
            ((CCWin.SkinControl.SkinTextBox)(a)).IconMouseState = b;

        }

        internal static void SetControlMargin(object a, System.Windows.Forms.Padding b) {
            ((System.Windows.Forms.Control)(a)).Margin = b;

        }

        /// <summary>
        /// The current Size is raised to at least this minimum.
        /// </summary>
        internal static void SetControlMinimumSize(object a, System.Drawing.Size b) {
            ((System.Windows.Forms.Control)(a)).MinimumSize = b;

        }

        /// <summary>
        /// This casts to Bitmap, not Image, so the text box back images must be bitmaps. Any other
        /// Image subclass throws here, even though the panel, button and check box setters accept
        /// one.
        /// </summary>
        internal static void SetTextBoxMouseBack(object a, object b) {
            ((CCWin.SkinControl.SkinTextBox)(a)).MouseBack = ((System.Drawing.Bitmap)(b));

        }

        internal static void SetTextBoxMouseState(object a, CCWin.SkinClass.ControlState b) {
            ((CCWin.SkinControl.SkinTextBox)(a)).MouseState = b;

        }

        /// <summary>
        /// Same rule as the mouse back image: only a Bitmap is accepted.
        /// </summary>
        internal static void SetTextBoxNormalBack(object a, object b) {
            ((CCWin.SkinControl.SkinTextBox)(a)).NormlBack = ((System.Drawing.Bitmap)(b));

        }

        internal static void SetControlPadding(object a, System.Windows.Forms.Padding b) {
            ((System.Windows.Forms.Control)(a)).Padding = b;

        }

        /// <summary>
        /// This casts to TextBoxBase, so any text box type is accepted.
        /// </summary>
        internal static void SetTextBoxBorderStyle(object a, System.Windows.Forms.BorderStyle b) {
            ((System.Windows.Forms.TextBoxBase)(a)).BorderStyle = b;

        }

        /// <summary>
        /// A dock style other than None makes the parent's layout set bounds, so an earlier
        /// Location or Size can be replaced.
        /// </summary>
        internal static void SetControlDock(object a, System.Windows.Forms.DockStyle b) {
            ((System.Windows.Forms.Control)(a)).Dock = b;

        }

        /// <summary>
        /// Color.FromArgb with three ints gives an opaque color with alpha 255. Each part must be
        /// from 0 to 255, or it throws ArgumentException; for example (255, 0, 0) gives opaque red,
        /// whose ToArgb is 0xFFFF0000.
        /// </summary>
        internal static Color CreateColorFromArgb(int a, int b, int c) {
            return Color.FromArgb(a, b, c);

        }

        internal static void SetWaterTextBoxColor(object a, System.Drawing.Color b) {
            ((CCWin.SkinControl.SkinWaterTextBox)(a)).WaterColor = b;

        }

        internal static void SetWaterTextBoxText(object a, object b) {
            ((CCWin.SkinControl.SkinWaterTextBox)(a)).WaterText = ((string)(b));

        }

        /// <summary>
        /// With true, the grid shows an extra new-row placeholder, which is counted in Rows.Count.
        /// </summary>
        internal static void SetGridAllowUserToAddRows(object a, bool b) {
            ((System.Windows.Forms.DataGridView)(a)).AllowUserToAddRows = b;

        }

        internal static void SetGridAllowUserToDeleteRows(object a, bool b) {
            ((System.Windows.Forms.DataGridView)(a)).AllowUserToDeleteRows = b;

        }

        internal static void SetGridAllowUserToOrderColumns(object a, bool b) {
            ((System.Windows.Forms.DataGridView)(a)).AllowUserToOrderColumns = b;

        }

        internal static void SetCellStyleBackColor(object a, System.Drawing.Color b) {
            ((System.Windows.Forms.DataGridViewCellStyle)(a)).BackColor = b;

        }

        internal static void SetGridAlternatingRowsDefaultCellStyle(object a, object b) {
            ((System.Windows.Forms.DataGridView)(a)).AlternatingRowsDefaultCellStyle = ((System.Windows.Forms.DataGridViewCellStyle)(b));

        }

        /// <summary>
        /// SystemColors follow the user's current theme at run time, unlike the fixed Color.White
        /// and Color.Black helpers.
        /// </summary>
        internal static Color GetWindowSystemColor() {
            return SystemColors.Window;

        }

        internal static void SetGridBackgroundColor(object a, System.Drawing.Color b) {
            ((System.Windows.Forms.DataGridView)(a)).BackgroundColor = b;

        }

        internal static void SetGridBorderStyle(object a, System.Windows.Forms.BorderStyle b) {
            ((System.Windows.Forms.DataGridView)(a)).BorderStyle = b;

        }

        internal static void SetGridColumnHeadersBorderStyle(object a, System.Windows.Forms.DataGridViewHeaderBorderStyle b) {
            ((System.Windows.Forms.DataGridView)(a)).ColumnHeadersBorderStyle = b;

        }

        internal static void SetCellStyleAlignment(object a, System.Windows.Forms.DataGridViewContentAlignment b) {
            ((System.Windows.Forms.DataGridViewCellStyle)(a)).Alignment = b;

        }

        internal static void SetCellStyleFont(object a, object b) {
            ((System.Windows.Forms.DataGridViewCellStyle)(a)).Font = ((System.Drawing.Font)(b));

        }

        internal static Color GetWindowTextSystemColor() {
            return SystemColors.WindowText;

        }

        internal static void SetCellStyleForeColor(object a, System.Drawing.Color b) {
            ((System.Windows.Forms.DataGridViewCellStyle)(a)).ForeColor = b;

        }

        internal static Color GetHighlightSystemColor() {
            return SystemColors.Highlight;

        }

        internal static void SetCellStyleSelectionBackColor(object a, System.Drawing.Color b) {
            ((System.Windows.Forms.DataGridViewCellStyle)(a)).SelectionBackColor = b;

        }

        internal static Color GetHighlightTextSystemColor() {
            return SystemColors.HighlightText;

        }

        internal static void SetCellStyleSelectionForeColor(object a, System.Drawing.Color b) {
            ((System.Windows.Forms.DataGridViewCellStyle)(a)).SelectionForeColor = b;

        }

        /// <summary>
        /// NotSet makes the style inherit the wrap mode from the enclosing style.
        /// </summary>
        internal static void SetCellStyleWrapMode(object a, System.Windows.Forms.DataGridViewTriState b) {
            ((System.Windows.Forms.DataGridViewCellStyle)(a)).WrapMode = b;

        }

        internal static void SetGridColumnHeadersDefaultCellStyle(object a, object b) {
            ((System.Windows.Forms.DataGridView)(a)).ColumnHeadersDefaultCellStyle = ((System.Windows.Forms.DataGridViewCellStyle)(b));

        }

        internal static void SetGridColumnHeadersHeight(object a, int b) {
            ((System.Windows.Forms.DataGridView)(a)).ColumnHeadersHeight = b;

        }

        /// <summary>
        /// In AutoSize mode the header height is computed by the grid, so a value set through
        /// SetGridColumnHeadersHeight does not hold.
        /// </summary>
        internal static void SetGridColumnHeadersHeightSizeMode(object a, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode b) {
            ((System.Windows.Forms.DataGridView)(a)).ColumnHeadersHeightSizeMode = b;

        }

        /// <summary>
        /// Returns the live column collection, which AddGridColumnsRange expects.
        /// </summary>
        internal static object GetGridColumns(object a) {
            return (((System.Windows.Forms.DataGridView)(a)).Columns);

        }

        /// <summary>
        /// The array must not be null. A column that already belongs to a grid is rejected with an
        /// exception.
        /// </summary>
        internal static void AddGridColumnsRange(object a, object b) {
            ((System.Windows.Forms.DataGridViewColumnCollection)(a)).AddRange(((System.Windows.Forms.DataGridViewColumn[])(b)));

        }

        internal static Color GetBlackColor() {
            return System.Drawing.Color.Black;

        }

        internal static void SetGridDefaultCellStyle(object a, object b) {
            ((System.Windows.Forms.DataGridView)(a)).DefaultCellStyle = ((System.Windows.Forms.DataGridViewCellStyle)(b));

        }

        internal static void SetGridEditMode(object a, System.Windows.Forms.DataGridViewEditMode b) {
            ((System.Windows.Forms.DataGridView)(a)).EditMode = b;

        }

        /// <summary>
        /// While visual styles are active and this is true, the colors in the column header cell
        /// style are not used. Pass false for a custom header style to show.
        /// </summary>
        internal static void SetGridEnableHeadersVisualStyles(object a, bool b) {
            ((System.Windows.Forms.DataGridView)(a)).EnableHeadersVisualStyles = b;

        }

        internal static Color GetGradientActiveCaptionColor() {
            return SystemColors.GradientActiveCaption;

        }

        internal static void SetGridColor(object a, System.Drawing.Color b) {
            ((System.Windows.Forms.DataGridView)(a)).GridColor = b;

        }

        internal static void SetGridReadOnly(object a, bool b) {
            ((System.Windows.Forms.DataGridView)(a)).ReadOnly = b;

        }

        internal static void SetGridRowHeadersBorderStyle(object a, System.Windows.Forms.DataGridViewHeaderBorderStyle b) {
            ((System.Windows.Forms.DataGridView)(a)).RowHeadersBorderStyle = b;

        }

        internal static void SetGridRowHeadersWidthSizeMode(object a, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode b) {
            ((System.Windows.Forms.DataGridView)(a)).RowHeadersWidthSizeMode = b;

        }

        internal static object GetGridRowTemplate(object a) {
            return (((System.Windows.Forms.DataGridView)(a)).RowTemplate);

        }

        /// <summary>
        /// When the receiver is the grid's RowTemplate, only rows created afterwards take this
        /// height; rows already in the grid keep their own.
        /// </summary>
        internal static void SetRowHeight(object a, int b) {
            ((System.Windows.Forms.DataGridViewRow)(a)).Height = b;

        }

        internal static void SetGridShowEditingIcon(object a, bool b) {
            ((System.Windows.Forms.DataGridView)(a)).ShowEditingIcon = b;

        }

        internal static void SetGridShowRowErrors(object a, bool b) {
            ((System.Windows.Forms.DataGridView)(a)).ShowRowErrors = b;

        }

        /// <summary>
        /// Same rule as the click helper: repeated registration runs the handler once per
        /// registration.
        /// </summary>
        internal static void AddGridCellClickHandler(object a, object b) {
            ((System.Windows.Forms.DataGridView)(a)).CellClick += ((System.Windows.Forms.DataGridViewCellEventHandler)(b));

        }

        internal static void SetColumnHeaderText(object a, object b) {
            ((System.Windows.Forms.DataGridViewColumn)(a)).HeaderText = ((string)(b));

        }

        internal static void SetColumnName(object a, object b) {
            ((System.Windows.Forms.DataGridViewColumn)(a)).Name = ((string)(b));

        }

        internal static void SetBandReadOnly(object a, bool b) {
            ((System.Windows.Forms.DataGridViewBand)(a)).ReadOnly = b;

        }

        internal static void SetColumnWidth(object a, int b) {
            ((System.Windows.Forms.DataGridViewColumn)(a)).Width = b;

        }

        /// <summary>
        /// NotSet makes the band inherit resizability from the grid.
        /// </summary>
        internal static void SetBandResizable(object a, System.Windows.Forms.DataGridViewTriState b) {
            ((System.Windows.Forms.DataGridViewBand)(a)).Resizable = b;

        }

        internal static void SetColumnSortMode(object a, System.Windows.Forms.DataGridViewColumnSortMode b) {
            ((System.Windows.Forms.DataGridViewColumn)(a)).SortMode = b;

        }

        /// <summary>
        /// Returns the live item collection, which AddToolStripItemsRange expects.
        /// </summary>
        internal static object GetToolStripItems(object a) {
            return (((System.Windows.Forms.ToolStrip)(a)).Items);

        }

        internal static void AddToolStripItemsRange(object a, object b) {
            ((System.Windows.Forms.ToolStripItemCollection)(a)).AddRange(((System.Windows.Forms.ToolStripItem[])(b)));

        }

        internal static void SetToolStripItemName(object a, object b) {
            ((System.Windows.Forms.ToolStripItem)(a)).Name = ((string)(b));

        }
    }
}
