using System;
using System.Windows.Forms;
using System.Drawing;
using CCWin.SkinControl;
using Forms2;
namespace Dialogs2
{
    class TextInputDialog : SkinFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private SkinTextBox GetTxtValue;
        private SkinButton m_btnOK;
        
        public TextInputDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components !=null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextInputDialog));
            this.GetTxtValue = new CCWin.SkinControl.SkinTextBox();
            this.m_btnOK = new CCWin.SkinControl.SkinButton();
            this.GetTxtValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // GetTxtValue
            // 
            this.GetTxtValue.BackColor = System.Drawing.Color.Transparent;
            this.GetTxtValue.Icon = null;
            this.GetTxtValue.IconIsButton = false;
            this.GetTxtValue.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.GetTxtValue.Location = new System.Drawing.Point(38, 62);
            this.GetTxtValue.Margin = new System.Windows.Forms.Padding(0);
            this.GetTxtValue.MinimumSize = new System.Drawing.Size(28, 28);
            this.GetTxtValue.MouseBack = null;
            this.GetTxtValue.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.GetTxtValue.Name = "GetTxtValue";
            this.GetTxtValue.NormlBack = null;
            this.GetTxtValue.Padding = new System.Windows.Forms.Padding(5);
            this.GetTxtValue.Size = new System.Drawing.Size(205, 28);
            // 
            // GetTxtValue.SkinTxt
            // 
            this.GetTxtValue.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GetTxtValue.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GetTxtValue.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.GetTxtValue.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.GetTxtValue.SkinTxt.Name = "SkinTxt";
            this.GetTxtValue.SkinTxt.Size = new System.Drawing.Size(195, 18);
            this.GetTxtValue.SkinTxt.TabIndex = 0;
            this.GetTxtValue.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.GetTxtValue.SkinTxt.WaterText = "请输入查询参数";
            this.GetTxtValue.TabIndex = 131;
            // 
            // m_btnOK
            // 
            this.m_btnOK.BackColor = System.Drawing.Color.Transparent;
            this.m_btnOK.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.m_btnOK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_btnOK.DownBack = ((System.Drawing.Image)(resources.GetObject("m_btnOK.DownBack")));
            this.m_btnOK.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.m_btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnOK.Location = new System.Drawing.Point(174, 112);
            this.m_btnOK.MouseBack = ((System.Drawing.Image)(resources.GetObject("m_btnOK.MouseBack")));
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.NormlBack = ((System.Drawing.Image)(resources.GetObject("m_btnOK.NormlBack")));
            this.m_btnOK.Size = new System.Drawing.Size(69, 24);
            this.m_btnOK.TabIndex = 138;
            this.m_btnOK.Text = "确定";
            this.m_btnOK.UseVisualStyleBackColor = false;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // TextInputDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 160);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.GetTxtValue);
            this.Name = "SkinInputForm";
            this.Text = "SkinInputForm";
            this.GetTxtValue.ResumeLayout(false);
            this.GetTxtValue.PerformLayout();
            this.ResumeLayout(false);

        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Copy the text before closing so the caller can still read it from InputText
            // afterwards.
            InputText = GetTxtValue.SkinTxt.Text;
            // A modal caller's ShowDialog then returns OK, signalling InputText holds a confirmed
            // value.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }  

        public string InputText { get; set; }
    }
}
