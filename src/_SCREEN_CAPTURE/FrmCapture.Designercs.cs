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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a) { ((Control)a).SuspendLayout(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayoutAgain(object a) { ((Control)a).SuspendLayout(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b) { ((Control)a).ResumeLayout(b); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAgain(object a, bool b) { ((Control)a).ResumeLayout(b); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a) { ((Control)a).PerformLayout(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LayoutControl(object a) { ((Control)a).PerformLayout(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object a) { ((ISupportInitialize)a).BeginInit(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object a) { ((ISupportInitialize)a).EndInit(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object a) { return ((Control)a).Controls; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object a) { return ((Control)a).Controls; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object a, object b) { ((Control.ControlCollection)a).Add((Control)b); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object a, Point b) { ((Control)a).Location = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b) { ((Control)a).Name = (string)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object a, object b) { ((Control)a).Name = (string)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object a, Size b) { ((Control)a).Size = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object a, int b) { ((Control)a).TabIndex = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b) { ((Control)a).Text = (string)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object a, Color b) { ((Control)a).BackColor = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object a, DockStyle b) { ((Control)a).Dock = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object a, Size b) { ((Form)a).ClientSize = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, SizeF b) { ((ContainerControl)a).AutoScaleDimensions = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, AutoScaleMode b) { ((ContainerControl)a).AutoScaleMode = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxImage(object a, object b) { ((PictureBox)a).Image = (Image)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxSizeMode(object a, PictureBoxSizeMode b) { ((PictureBox)a).SizeMode = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabIndex(object a, int b) { ((PictureBox)a).TabIndex = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabStop(object a, bool b) { ((PictureBox)a).TabStop = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMultiline(object a, bool b) { ((TextBoxBase)a).Multiline = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonImage(object a, object b) { ((ToolButton)a).BtnImage = (Image)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonSelected(object a, bool b) { ((ToolButton)a).IsSelected = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonActive(object a, bool b) { ((ToolButton)a).IsSelectButton = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonSingleSelect(object a, bool b) { ((ToolButton)a).IsSingleSelectedButton = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageBoxImage(object a, object b) { ((ImageProcessBox)a).BaseImage = (Image)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageBoxOption(object a, bool b) { ((ImageProcessBox)a).IsDrawOperationDot = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageBoxCursor(object a, object b) { ((Control)a).Cursor = (Cursor)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageBoxColor(object a, Color b) { ((ImageProcessBox)a).DotColor = b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object a, object b) { ((Control)a).Click += (EventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoubleClickHandler(object a, object b) { ((Control)a).DoubleClick += (EventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object a, object b) { ((Form)a).Load += (EventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDownHandler(object a, object b) { ((Control)a).MouseDown += (MouseEventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseMoveHandler(object a, object b) { ((Control)a).MouseMove += (MouseEventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseUpHandler(object a, object b) { ((Control)a).MouseUp += (MouseEventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPaintHandler(object a, object b) { ((Control)a).Paint += (PaintEventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddResizeHandler(object a, object b) { ((Control)a).Resize += (EventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object a, object b) { ((Control)a).TextChanged += (EventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddValidatingHandler(object a, object b) { ((Control)a).Validating += (CancelEventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTimerTickHandler(object a, object b) { ((Timer)a).Tick += (EventHandler)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor() { return Color.Black; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetImageBoxColor() { return Color.DodgerBlue; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageBoxCursor() { return Cursors.Cross; }

        // The tool-bar pictures are lost: each look-up gives a blank (transparent) placeholder of
        // the size its control shows (the separators are 1 x 17, the buttons' pictures 16 x 16).
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem01() { return new Bitmap(1, 17); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem02() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem03() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem04() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem05() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem06() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem07() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem08() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem09() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem10() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem11() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem12() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetResourceItem13() { return new Bitmap(16, 16); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetTextResource() { return new Bitmap(16, 16); }
    }
}
