using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using Resources3;

namespace WithdrawalUI
{
    partial class WithdrawForm
    {
        private void InitializeComponent()
        {
            this.skinTextBox1v_amount = new CCWin.SkinControl.SkinTextBox();
            this.lbPrice = new CCWin.SkinControl.SkinLabel();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.personalAmt = new CCWin.SkinControl.SkinLabel();
            this.btnOK = new CCWin.SkinControl.SkinButton();
            this.lbWithdrawTip = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox1v_amount.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinTextBox1v_amount
            // 
            this.skinTextBox1v_amount.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBox1v_amount.IconIsButton = false;
            this.skinTextBox1v_amount.Icon = null;
            this.skinTextBox1v_amount.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox1v_amount.Location = new System.Drawing.Point(92, 54);
            this.skinTextBox1v_amount.Margin = new System.Windows.Forms.Padding(0);
            this.skinTextBox1v_amount.MinimumSize = new System.Drawing.Size(28, 28);
            this.skinTextBox1v_amount.MouseBack = null;
            this.skinTextBox1v_amount.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox1v_amount.Name = "skinTextBox1v_amount";
            this.skinTextBox1v_amount.NormlBack = null;
            this.skinTextBox1v_amount.Padding = new System.Windows.Forms.Padding(5);
            this.skinTextBox1v_amount.Size = new System.Drawing.Size(149, 28);
            this.skinTextBox1v_amount.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBox1v_amount.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTextBox1v_amount.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.skinTextBox1v_amount.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTextBox1v_amount.SkinTxt.Name = StringTable.GetString(7378);
            this.skinTextBox1v_amount.SkinTxt.Size = new System.Drawing.Size(139, 18);
            this.skinTextBox1v_amount.SkinTxt.TabIndex = 0;
            this.skinTextBox1v_amount.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.skinTextBox1v_amount.SkinTxt.WaterText = StringTable.GetString(148340);
            this.skinTextBox1v_amount.SkinTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWAmt_KeyPress);
            this.skinTextBox1v_amount.TabIndex = 0;
            // 
            // lbPrice
            // 
            this.lbPrice.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lbPrice.AutoSize = true;
            this.lbPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbPrice.BorderColor = System.Drawing.Color.White;
            this.lbPrice.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = System.Drawing.Color.Red;
            this.lbPrice.Location = new System.Drawing.Point(108, 28);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(25, 17);
            this.lbPrice.TabIndex = 4;
            this.lbPrice.Text = "0";
            // 
            // skinLabel1
            // 
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.Location = new System.Drawing.Point(18, 28);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(83, 17);
            this.skinLabel1.TabIndex = 3;
            this.skinLabel1.Text = "可用余额（元）：";
            // 
            // personalAmt
            // 
            this.personalAmt.AutoSize = true;
            this.personalAmt.BackColor = System.Drawing.Color.Transparent;
            this.personalAmt.BorderColor = System.Drawing.Color.White;
            this.personalAmt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.personalAmt.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.personalAmt.Location = new System.Drawing.Point(18, 60);
            this.personalAmt.Name = "personalAmt";
            this.personalAmt.Size = new System.Drawing.Size(68, 17);
            this.personalAmt.TabIndex = 1;
            this.personalAmt.Text = "提现金额：";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOK.DownBack = null;
            this.btnOK.MouseBack = null;
            this.btnOK.NormlBack = null;
            this.btnOK.Location = new System.Drawing.Point(253, 58);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "获取验证码";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // lbWithdrawTip
            // 
            this.lbWithdrawTip.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lbWithdrawTip.AutoSize = true;
            this.lbWithdrawTip.BackColor = System.Drawing.Color.Transparent;
            this.lbWithdrawTip.BorderColor = System.Drawing.Color.White;
            this.lbWithdrawTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbWithdrawTip.Location = new System.Drawing.Point(89, 92);
            this.lbWithdrawTip.Name = StringTable.GetString(148460);
            this.lbWithdrawTip.Size = new System.Drawing.Size(134, 17);
            this.lbWithdrawTip.TabIndex = 5;
            this.lbWithdrawTip.Text = StringTable.GetString(148478);
            // 
            // FrmNeedCash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbWithdrawTip);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.skinLabel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.personalAmt);
            this.Controls.Add(this.skinTextBox1v_amount);
            this.Name = "FrmNeedCash";
            this.Size = new System.Drawing.Size(590, 425);
            this.skinTextBox1v_amount.ResumeLayout(false);
            this.skinTextBox1v_amount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private SkinTextBox skinTextBox1v_amount;
        private SkinLabel lbPrice;
        private SkinLabel skinLabel1;
        private SkinLabel personalAmt;
        private SkinButton btnOK;
        private SkinLabel lbWithdrawTip;
        #endregion
    }
}
