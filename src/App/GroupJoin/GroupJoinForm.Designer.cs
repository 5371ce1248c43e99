using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace App.GroupJoin
{
    partial class GroupJoinForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupJoinForm));
            this._message = new CCWin.SkinControl.SkinLabel();
            this._loginButton = new CCWin.SkinControl.SkinButton();
            this._cancelButton = new CCWin.SkinControl.SkinButton();
            this._skinName = new CCWin.SkinControl.SkinTextBox();
            this._skinName.SuspendLayout();
            this.SuspendLayout();
            // 
            // _message
            // 
            this._message.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this._message.AutoSize = true;
            this._message.BackColor = System.Drawing.Color.Transparent;
            this._message.BorderColor = System.Drawing.Color.White;
            this._message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._message.Location = new System.Drawing.Point(15, 59);
            this._message.Name = "_message";
            this._message.Size = new System.Drawing.Size(56, 17);
            this._message.TabIndex = 0;
            this._message.Text = Resources3.StringTable.GetString(27640);
            // 
            // _loginButton
            // 
            this._loginButton.BackColor = System.Drawing.Color.Transparent;
            this._loginButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this._loginButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this._loginButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._loginButton.DownBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3378))));
            this._loginButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this._loginButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._loginButton.Location = new System.Drawing.Point(197, 95);
            this._loginButton.MouseBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3416))));
            this._loginButton.Name = "_loginButton";
            this._loginButton.NormlBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3476))));
            this._loginButton.Size = new System.Drawing.Size(69, 24);
            this._loginButton.TabIndex = 133;
            this._loginButton.Text = Resources3.StringTable.GetString(11226);
            this._loginButton.UseVisualStyleBackColor = false;
            this._loginButton.Click += new System.EventHandler(this._loginButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.BackColor = System.Drawing.Color.Transparent;
            this._cancelButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this._cancelButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.DownBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(11414))));
            this._cancelButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this._cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._cancelButton.Location = new System.Drawing.Point(122, 95);
            this._cancelButton.MouseBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(11458))));
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.NormlBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(11530))));
            this._cancelButton.Size = new System.Drawing.Size(69, 24);
            this._cancelButton.TabIndex = 133;
            this._cancelButton.Text = Resources3.StringTable.GetString(4516);
            this._cancelButton.UseVisualStyleBackColor = false;
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _skinName
            // 
            this._skinName.BackColor = System.Drawing.Color.Transparent;
            this._skinName.Icon = null;
            this._skinName.IconIsButton = false;
            this._skinName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this._skinName.Location = new System.Drawing.Point(74, 53);
            this._skinName.Margin = new System.Windows.Forms.Padding(0);
            this._skinName.MinimumSize = new System.Drawing.Size(28, 28);
            this._skinName.MouseBack = null;
            this._skinName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this._skinName.Name = "_skinName";
            this._skinName.NormlBack = null;
            this._skinName.Padding = new System.Windows.Forms.Padding(5);
            this._skinName.Size = new System.Drawing.Size(193, 28);
            // 
            // _skinName.SkinTxt
            // 
            this._skinName.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._skinName.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this._skinName.SkinTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this._skinName.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this._skinName.SkinTxt.Name = "_skinTxt";
            this._skinName.SkinTxt.Size = new System.Drawing.Size(183, 18);
            this._skinName.SkinTxt.TabIndex = 0;
            this._skinName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this._skinName.SkinTxt.WaterText = "";
            this._skinName.TabIndex = 134;
            // 
            // GroupJoinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Back = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(7398))));
            this.BorderPalace = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(1236))));
            this.ClientSize = new System.Drawing.Size(293, 138);
            this.CloseDownBack = VeldeLia.Properties.Resources.LoadBitmap17();
            this.CloseMouseBack = VeldeLia.Properties.Resources.LoadBitmap18();
            this.CloseNormlBack = VeldeLia.Properties.Resources.LoadBitmap16();
            this.Controls.Add(this._skinName);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._loginButton);
            this.Controls.Add(this._message);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxDownBack = VeldeLia.Properties.Resources.LoadBitmap202();
            this.MaxMouseBack = VeldeLia.Properties.Resources.LoadBitmap212();
            this.MaxNormlBack = VeldeLia.Properties.Resources.LoadBitmap22();
            this.MiniDownBack = VeldeLia.Properties.Resources.LoadBitmap23();
            this.MiniMouseBack = VeldeLia.Properties.Resources.LoadBitmap242();
            this.MiniNormlBack = VeldeLia.Properties.Resources.LoadBitmap252();
            this.Name = "JLogin";
            this.RestoreDownBack = VeldeLia.Properties.Resources.LoadBitmap272();
            this.RestoreMouseBack = VeldeLia.Properties.Resources.LoadBitmap28();
            this.RestoreNormlBack = VeldeLia.Properties.Resources.LoadBitmap292();
            this.Text = Resources3.StringTable.GetString(27884);
            this.ApplySkinStyle(true);
            this._skinName.ResumeLayout(false);
            this._skinName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private CCWin.SkinControl.SkinLabel _message;
        private CCWin.SkinControl.SkinButton _loginButton;
        private CCWin.SkinControl.SkinButton _cancelButton;
        private CCWin.SkinControl.SkinTextBox _skinName;
    }
}
