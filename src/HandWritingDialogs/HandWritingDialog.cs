using System;
using System.Collections.Generic;
using PaintFramework.Application;

namespace HandWritingDialogs
{
    class HandWritingDialog : Forms2.SkinFormBase
    {
        #region Fields
        private System.Drawing.Color _color = System.Drawing.Color.Red;
        private List<float> _WidthPara;
        private System.Drawing.Bitmap _OriginalBitmap;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelBoard;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelTools;
        private HandWritingBoard _HWB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.ToolTip toolTip1;
        private CCWin.SkinControl.SkinComboBox cmbWidth;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnOK;
        private CCWin.SkinControl.SkinButton btnClear;
        #endregion

        #region Constructor
        /// <summary>
        /// The width box offers the pen widths of _WidthPara, thinnest first, and starts on the
        /// first; the pad starts with the pen colour _color.
        /// </summary>
        public HandWritingDialog()
        {
            this.InitializeComponent();
            this._WidthPara = new List<float> { 1f, 2f, 4f, 6f, 8f };
            foreach (float width in this._WidthPara)
            {
                this.cmbWidth.Items.Add(width);
            }
            this._HWB.PenColor = this._color;
            this.cmbWidth.SelectedIndex = 0;
        }
        #endregion

        #region Public
        /// <summary>
        /// Stays null until OK is pressed. Cancel does not change it, and Clear does not either.
        /// </summary>
        public System.Drawing.Bitmap HandWritingImage()
        {
            return this._OriginalBitmap;
        }
        #endregion

        #region Event handlers
        private void _SelectColor(object sender, EventArgs e)
        {
            try
            {
                // The picker opens on the current pen colour. If the user cancels it, the board
                // keeps its pen.
                this.colorDialog1.Color = this._color;
                if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this._color = this.colorDialog1.Color;
                    this._HWB.PenColor = this._color;
                }
            }
            catch (Exception)
            {
            }
        }

        private void _ChangeWidth(object sender, EventArgs e)
        {
            // SelectedIndex -1 (no selection) and 0 both use the first width. _WidthPara needs an
            // entry for every cmbWidth item.
            if (this.cmbWidth.SelectedIndex > 0)
            {
                this._HWB.PenWidth = this._WidthPara[this.cmbWidth.SelectedIndex];
            }
            else
            {
                this._HWB.PenWidth = this._WidthPara[0];
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this._HWB.Clear();
            // btnClear's DialogResult is Cancel, which would close the form. Resetting it to None
            // keeps the dialog open.
            this.DialogResult = System.Windows.Forms.DialogResult.None;
        }
        #endregion

        #region OK
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The bitmap is captured before the result is set. btnOK's own DialogResult is Cancel,
            // so setting OK here overrides it.
            this._OriginalBitmap = (System.Drawing.Bitmap)this._HWB.GetHandWriting();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #endregion

        #region Cancel
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HandWritingDialog));
            this.panelBoard = new System.Windows.Forms.Panel();
            this._HWB = new HandWritingBoard();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOK = new CCWin.SkinControl.SkinButton();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.panelTools = new System.Windows.Forms.Panel();
            this.btnClear = new CCWin.SkinControl.SkinButton();
            this.cmbWidth = new CCWin.SkinControl.SkinComboBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelBoard.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBoard
            // 
            this.panelBoard.Controls.Add(this._HWB);
            resources.ApplyResources(this.panelBoard, Resources3.StringTable.GetString(19620));
            this.panelBoard.Name = Resources3.StringTable.GetString(19620);
            // 
            // _HWB
            // 
            resources.ApplyResources(this._HWB, Resources3.StringTable.GetString(19636));
            this._HWB.Name = Resources3.StringTable.GetString(19636);
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.Transparent;
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panelButtons, Resources3.StringTable.GetString(19674));
            this.panelButtons.Name = Resources3.StringTable.GetString(19674);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, Resources3.StringTable.GetString(16560));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.btnOK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.DownBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(19702))));
            this.btnOK.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnOK.MouseBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(19746))));
            this.btnOK.Name = Resources3.StringTable.GetString(16560);
            this.btnOK.NormlBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(19792))));
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, Resources3.StringTable.GetString(3456));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3378))));
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.MouseBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3416))));
            this.btnCancel.Name = Resources3.StringTable.GetString(3456);
            this.btnCancel.NormlBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3476))));
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelTools
            // 
            this.panelTools.BackColor = System.Drawing.Color.Transparent;
            this.panelTools.Controls.Add(this.btnClear);
            this.panelTools.Controls.Add(this.cmbWidth);
            this.panelTools.Controls.Add(this.btnColor);
            this.panelTools.Controls.Add(this.label1);
            resources.ApplyResources(this.panelTools, Resources3.StringTable.GetString(19838));
            this.panelTools.Name = Resources3.StringTable.GetString(19838);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, Resources3.StringTable.GetString(19860));
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.btnClear.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClear.DownBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(19886))));
            this.btnClear.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClear.MouseBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(19930))));
            this.btnClear.Name = Resources3.StringTable.GetString(19860);
            this.btnClear.NormlBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(19976))));
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cmbWidth
            // 
            this.cmbWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWidth.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWidth, Resources3.StringTable.GetString(20022));
            this.cmbWidth.Name = Resources3.StringTable.GetString(20022);
            this.cmbWidth.WaterText = "";
            this.cmbWidth.SelectedIndexChanged += new System.EventHandler(this._ChangeWidth);
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnColor, Resources3.StringTable.GetString(20064));
            this.btnColor.Name = Resources3.StringTable.GetString(20064);
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.Click += new System.EventHandler(this._SelectColor);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, Resources3.StringTable.GetString(14124));
            this.label1.Name = Resources3.StringTable.GetString(14124);
            // 
            // HandWritingDialog
            // 
            resources.ApplyResources(this, Resources3.StringTable.GetString(20092));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.CaptionFont = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CloseDownBack = VeldeLia.Properties.Resources.LoadBitmap17();
            this.CloseMouseBack = VeldeLia.Properties.Resources.LoadBitmap18();
            this.CloseNormlBack = VeldeLia.Properties.Resources.LoadBitmap16();
            this.Controls.Add(this.panelTools);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelBoard);
            this.Name = Resources3.StringTable.GetString(20106);
            this.panelBoard.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelTools.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
