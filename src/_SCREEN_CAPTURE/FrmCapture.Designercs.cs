using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace _SCREEN_CAPTURE
{
    public partial class FrmCapture : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the capture form's controls and wires their events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolPanel = new System.Windows.Forms.Panel();
            this.separatorPicture2 = new System.Windows.Forms.PictureBox();
            this.separatorPicture1 = new System.Windows.Forms.PictureBox();
            this.sidePanel = new System.Windows.Forms.Panel();
            this.inputTextBox = new System.Windows.Forms.TextBox();
            this.idleTimer = new System.Windows.Forms.Timer(this.components);
            this.sizeButton1 = new ToolButton();
            this.sizeButton3 = new ToolButton();
            this.sizeButton2 = new ToolButton();
            this.colorBox = new ColorBox();
            this.editButton = new ToolButton();
            this.copyButton = new ToolButton();
            this.cancelButton = new ToolButton();
            this.saveButton = new ToolButton();
            this.undoButton = new ToolButton();
            this.cursorButton = new ToolButton();
            this.penButton = new ToolButton();
            this.arrowButton = new ToolButton();
            this.textButton = new ToolButton();
            this.lineButton = new ToolButton();
            this.imageBox = new ImageProcessBox();
            SuspendControlLayout(toolPanel);
            BeginComponentInit(separatorPicture2);
            BeginComponentInit(separatorPicture1);
            SuspendControlLayout(sidePanel);
            SuspendControlLayoutAgain(this);
            // 
            // toolPanel
            // 
            AddControlToCollection(GetChildControls(toolPanel), editButton);
            AddControlToCollection(GetChildControls(toolPanel), separatorPicture2);
            AddControlToCollection(GetChildControls(toolPanel), separatorPicture1);
            AddControlToCollection(GetChildControls(toolPanel), copyButton);
            AddControlToCollection(GetChildControls(toolPanel), cancelButton);
            AddControlToCollection(GetChildControls(toolPanel), saveButton);
            AddControlToCollection(GetChildControls(toolPanel), undoButton);
            AddControlToCollection(GetChildControls(toolPanel), cursorButton);
            AddControlToCollection(GetChildControls(toolPanel), penButton);
            AddControlToCollection(GetChildControls(toolPanel), arrowButton);
            AddControlToCollection(GetChildControls(toolPanel), textButton);
            AddControlToCollection(GetChildControls(toolPanel), lineButton);
            SetControlLocation(toolPanel, new System.Drawing.Point(12, 90));
            SetControlName(toolPanel, Resources3.StringTable.GetString(19620));
            SetControlSize(toolPanel, new System.Drawing.Size(321, 27));
            SetControlTabIndex(toolPanel, 1);
            // 
            // separatorPicture2
            // 
            SetPictureBoxImage(separatorPicture2, GetResourceItem01());
            SetControlLocation(separatorPicture2, new System.Drawing.Point(226, 5));
            SetControlName(separatorPicture2, Resources3.StringTable.GetString(14098));
            SetControlSize(separatorPicture2, new System.Drawing.Size(1, 17));
            SetPictureBoxSizeMode(separatorPicture2, System.Windows.Forms.PictureBoxSizeMode.AutoSize);
            SetPictureBoxTabIndex(separatorPicture2, 10);
            SetPictureBoxTabStop(separatorPicture2, false);
            // 
            // separatorPicture1
            // 
            SetPictureBoxImage(separatorPicture1, GetResourceItem01());
            SetControlLocation(separatorPicture1, new System.Drawing.Point(138, 6));
            SetControlName(separatorPicture1, Resources3.StringTable.GetString(14034));
            SetControlSize(separatorPicture1, new System.Drawing.Size(1, 17));
            SetPictureBoxSizeMode(separatorPicture1, System.Windows.Forms.PictureBoxSizeMode.AutoSize);
            SetPictureBoxTabIndex(separatorPicture1, 9);
            SetPictureBoxTabStop(separatorPicture1, false);
            // 
            // sidePanel
            // 
            AddControlToCollection(GetChildControls(sidePanel), sizeButton1);
            AddControlToCollection(GetChildControls(sidePanel), sizeButton3);
            AddControlToCollection(GetChildControls(sidePanel), sizeButton2);
            AddControlToCollection(GetChildControls(sidePanel), colorBox);
            SetControlLocation(sidePanel, new System.Drawing.Point(12, 123));
            SetControlName(sidePanel, Resources3.StringTable.GetString(86040));
            SetControlSize(sidePanel, new System.Drawing.Size(250, 35));
            SetControlTabIndex(sidePanel, 2);
            // 
            // inputTextBox
            // 
            SetControlLocation(inputTextBox, new System.Drawing.Point(12, 26));
            SetTextBoxMultiline(inputTextBox, true);
            SetControlName(inputTextBox, Resources3.StringTable.GetString(161662));
            SetControlSize(inputTextBox, new System.Drawing.Size(100, 20));
            SetControlTabIndex(inputTextBox, 3);
            AddTextChangedHandler(inputTextBox, new System.EventHandler(OnTextBoxTextChanged));
            AddResizeHandler(inputTextBox, new System.EventHandler(OnTextBoxResize));
            AddValidatingHandler(inputTextBox, new System.ComponentModel.CancelEventHandler(OnTextBoxValidating));
            // 
            // idleTimer
            // 
            AddTimerTickHandler(idleTimer, new System.EventHandler(OnIdleUpdate));
            // 
            // sizeButton1
            // 
            SetToolButtonImage(sizeButton1, GetResourceItem02());
            SetToolButtonSelected(sizeButton1, true);
            SetToolButtonActive(sizeButton1, true);
            SetToolButtonSingleSelect(sizeButton1, true);
            SetControlLocation(sizeButton1, new System.Drawing.Point(3, 7));
            SetControlName(sizeButton1, Resources3.StringTable.GetString(161682));
            SetControlSize(sizeButton1, new System.Drawing.Size(21, 21));
            SetControlTabIndex(sizeButton1, 4);
            // 
            // sizeButton3
            // 
            SetToolButtonImage(sizeButton3, GetResourceItem03());
            SetToolButtonSelected(sizeButton3, false);
            SetToolButtonActive(sizeButton3, true);
            SetToolButtonSingleSelect(sizeButton3, true);
            SetControlLocation(sizeButton3, new System.Drawing.Point(57, 7));
            SetControlName(sizeButton3, Resources3.StringTable.GetString(161708));
            SetControlSize(sizeButton3, new System.Drawing.Size(21, 21));
            SetControlTabIndex(sizeButton3, 3);
            // 
            // sizeButton2
            // 
            SetToolButtonImage(sizeButton2, GetResourceItem04());
            SetToolButtonSelected(sizeButton2, false);
            SetToolButtonActive(sizeButton2, true);
            SetToolButtonSingleSelect(sizeButton2, true);
            SetControlLocation(sizeButton2, new System.Drawing.Point(30, 7));
            SetControlName(sizeButton2, Resources3.StringTable.GetString(161734));
            SetControlSize(sizeButton2, new System.Drawing.Size(21, 21));
            SetControlTabIndex(sizeButton2, 2);
            // 
            // colorBox
            // 
            SetControlLocation(colorBox, new System.Drawing.Point(85, 0));
            SetControlName(colorBox, Resources3.StringTable.GetString(161760));
            SetControlSize(colorBox, new System.Drawing.Size(165, 35));
            SetControlTabIndex(colorBox, 0);
            SetControlText(colorBox, Resources3.StringTable.GetString(161760));
            // 
            // editButton
            // 
            SetToolButtonImage(editButton, GetResourceItem05());
            SetToolButtonSelected(editButton, false);
            SetToolButtonActive(editButton, false);
            SetToolButtonSingleSelect(editButton, false);
            SetControlLocation(editButton, new System.Drawing.Point(172, 3));
            SetControlName(editButton, Resources3.StringTable.GetString(161782));
            SetControlSize(editButton, new System.Drawing.Size(21, 21));
            SetControlTabIndex(editButton, 11);
            AddClickHandler(editButton, new System.EventHandler(OnEditClick));
            // 
            // copyButton
            // 
            SetToolButtonImage(copyButton, GetResourceItem06());
            SetToolButtonSelected(copyButton, false);
            SetToolButtonActive(copyButton, false);
            SetToolButtonSingleSelect(copyButton, false);
            SetControlLocation(copyButton, new System.Drawing.Point(260, 3));
            SetControlName(copyButton, Resources3.StringTable.GetString(161802));
            SetControlSize(copyButton, new System.Drawing.Size(58, 21));
            SetControlTabIndex(copyButton, 8);
            SetControlText(copyButton, Resources3.StringTable.GetString(161828));
            AddClickHandler(copyButton, new System.EventHandler(OnCopyClick));
            // 
            // cancelButton
            // 
            SetToolButtonImage(cancelButton, GetResourceItem07());
            SetToolButtonSelected(cancelButton, false);
            SetToolButtonActive(cancelButton, false);
            SetToolButtonSingleSelect(cancelButton, false);
            SetControlLocation(cancelButton, new System.Drawing.Point(233, 3));
            SetControlName(cancelButton, Resources3.StringTable.GetString(161838));
            SetControlSize(cancelButton, new System.Drawing.Size(21, 21));
            SetControlTabIndex(cancelButton, 7);
            // 
            // saveButton
            // 
            SetToolButtonImage(saveButton, GetResourceItem08());
            SetToolButtonSelected(saveButton, false);
            SetToolButtonActive(saveButton, false);
            SetToolButtonSingleSelect(saveButton, false);
            SetControlLocation(saveButton, new System.Drawing.Point(199, 3));
            SetControlName(saveButton, Resources3.StringTable.GetString(161862));
            SetControlSize(saveButton, new System.Drawing.Size(21, 21));
            SetControlTabIndex(saveButton, 6);
            AddClickHandler(saveButton, new System.EventHandler(OnSaveClick));
            // 
            // undoButton
            // 
            SetToolButtonImage(undoButton, GetResourceItem09());
            SetToolButtonSelected(undoButton, false);
            SetToolButtonActive(undoButton, false);
            SetToolButtonSingleSelect(undoButton, false);
            SetControlLocation(undoButton, new System.Drawing.Point(145, 3));
            SetControlName(undoButton, Resources3.StringTable.GetString(161884));
            SetControlSize(undoButton, new System.Drawing.Size(21, 21));
            SetControlTabIndex(undoButton, 5);
            AddClickHandler(undoButton, new System.EventHandler(OnUndoClick));
            // 
            // cursorButton
            // 
            SetToolButtonImage(cursorButton, GetTextResource());
            SetToolButtonSelected(cursorButton, false);
            SetToolButtonActive(cursorButton, true);
            SetToolButtonSingleSelect(cursorButton, false);
            SetControlLocation(cursorButton, new System.Drawing.Point(111, 3));
            SetControlName(cursorButton, Resources3.StringTable.GetString(161910));
            SetControlSize(cursorButton, new System.Drawing.Size(21, 21));
            SetControlTabIndex(cursorButton, 4);
            // 
            // penButton
            // 
            SetToolButtonImage(penButton, GetResourceItem10());
            SetToolButtonSelected(penButton, false);
            SetToolButtonActive(penButton, true);
            SetToolButtonSingleSelect(penButton, false);
            SetControlLocation(penButton, new System.Drawing.Point(84, 3));
            SetControlName(penButton, Resources3.StringTable.GetString(161932));
            SetControlSize(penButton, new System.Drawing.Size(21, 21));
            SetControlTabIndex(penButton, 3);
            // 
            // arrowButton
            // 
            SetToolButtonImage(arrowButton, GetResourceItem11());
            SetToolButtonSelected(arrowButton, false);
            SetToolButtonActive(arrowButton, true);
            SetToolButtonSingleSelect(arrowButton, false);
            SetControlLocation(arrowButton, new System.Drawing.Point(57, 3));
            SetControlName(arrowButton, Resources3.StringTable.GetString(161956));
            SetControlSize(arrowButton, new System.Drawing.Size(21, 21));
            SetControlTabIndex(arrowButton, 2);
            // 
            // textButton
            // 
            SetToolButtonImage(textButton, GetResourceItem12());
            SetToolButtonSelected(textButton, false);
            SetToolButtonActive(textButton, true);
            SetToolButtonSingleSelect(textButton, false);
            SetControlLocation(textButton, new System.Drawing.Point(30, 3));
            SetControlName(textButton, Resources3.StringTable.GetString(161980));
            SetControlSize(textButton, new System.Drawing.Size(21, 21));
            SetControlTabIndex(textButton, 1);
            // 
            // lineButton
            // 
            SetToolButtonImage(lineButton, GetResourceItem13());
            SetToolButtonSelected(lineButton, false);
            SetToolButtonActive(lineButton, true);
            SetToolButtonSingleSelect(lineButton, false);
            SetControlLocation(lineButton, new System.Drawing.Point(3, 3));
            SetControlName(lineButton, Resources3.StringTable.GetString(162008));
            SetControlSize(lineButton, new System.Drawing.Size(21, 21));
            SetControlTabIndex(lineButton, 0);
            // 
            // imageBox
            // 
            SetControlBackColor(imageBox, GetBlackColor());
            SetImageBoxImage(imageBox, null);
            SetImageBoxOption(imageBox, true);
            SetImageBoxCursor(imageBox, GetImageBoxCursor());
            SetControlDock(imageBox, System.Windows.Forms.DockStyle.Fill);
            SetImageBoxColor(imageBox, GetImageBoxColor());
            SetControlLocation(imageBox, new System.Drawing.Point(0, 0));
            SetControlName(imageBox, Resources3.StringTable.GetString(162030));
            SetControlSize(imageBox, new System.Drawing.Size(363, 268));
            SetControlTabIndex(imageBox, 0);
            SetControlText(imageBox, Resources3.StringTable.GetString(162030));
            AddPaintHandler(imageBox, new System.Windows.Forms.PaintEventHandler(OnImageBoxPaint));
            AddDoubleClickHandler(imageBox, new System.EventHandler(OnDoneClick));
            AddMouseDownHandler(imageBox, new System.Windows.Forms.MouseEventHandler(OnImageBoxMouseDown));
            AddMouseMoveHandler(imageBox, new System.Windows.Forms.MouseEventHandler(OnImageBoxMouseMove));
            AddMouseUpHandler(imageBox, new System.Windows.Forms.MouseEventHandler(OnImageBoxMouseUp));
            // 
            // FrmCapture
            // 
            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 13f));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetFormClientSize(this, new System.Drawing.Size(363, 268));
            AddControlToCollection(GetControlChildren(this), inputTextBox);
            AddControlToCollection(GetControlChildren(this), sidePanel);
            AddControlToCollection(GetControlChildren(this), toolPanel);
            AddControlToCollection(GetControlChildren(this), imageBox);
            SetControlIdentifier(this, Resources3.StringTable.GetString(162066));
            SetControlText(this, Resources3.StringTable.GetString(162066));
            AddFormLoadHandler(this, new System.EventHandler(OnFormLoad));
            ResumeControlLayout(toolPanel, false);
            PerformControlLayout(toolPanel);
            EndComponentInit(separatorPicture2);
            EndComponentInit(separatorPicture1);
            ResumeControlLayout(sidePanel, false);
            ResumeControlLayoutAgain(this, false);
            LayoutControl(this);
        }

        #region Designer fields
        private System.Windows.Forms.Panel sidePanel;
        private System.Windows.Forms.PictureBox separatorPicture1;
        /// <summary>
        /// Docked to fill the whole client area; a double-click on it runs OnDoneClick.
        /// </summary>
        private ImageProcessBox imageBox;
        /// <summary>
        /// Starts selected. With sizeButton2 and sizeButton3 it forms a single-select group in
        /// sidePanel, laid out left to right as 1, 2, 3 at x 3, 30, 57.
        /// </summary>
        private ToolButton sizeButton1;
        private ToolButton arrowButton;
        private ToolButton sizeButton3;
        private ToolButton textButton;
        private ToolButton lineButton;
        private ToolButton sizeButton2;
        private ColorBox colorBox;
        private System.Windows.Forms.PictureBox separatorPicture2;
        private System.Windows.Forms.TextBox inputTextBox;
        private ToolButton copyButton;
        private ToolButton undoButton;
        /// <summary>
        /// Registered in the form's components container; each Tick runs OnIdleUpdate.
        /// </summary>
        private System.Windows.Forms.Timer idleTimer;
        private ToolButton cancelButton;
        private System.Windows.Forms.Panel toolPanel;
        private ToolButton editButton;
        private ToolButton saveButton;
        private ToolButton penButton;
        private ToolButton cursorButton;

        #endregion
    }
}
