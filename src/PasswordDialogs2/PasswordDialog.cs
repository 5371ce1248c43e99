using System;
using System.Windows.Forms;

namespace PasswordDialogs2
{
	internal class PasswordDialog : Forms2.SkinFormBase
	{
		public PasswordDialog()
		{
			InitializeComponent();
		}

		private void Btn_Ok_Click(object sender, EventArgs e)
		{
			this.Password = this.PasswordInput.SkinTxt.Text;
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void Btn_Cancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		/// <summary>
		/// Stays null unless OK is clicked, so callers should check the dialog result before
		/// reading it.
		/// </summary>
		public string Password { get; private set; }

		protected override void Dispose(bool disposing)
		{
			// Nothing here assigns components, so without this null check disposal would throw.
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		    this.PromptLabel = new CCWin.SkinControl.SkinLabel();
		    this.PasswordInput = new CCWin.SkinControl.SkinTextBox();
		    this.Btn_Cancel = new CCWin.SkinControl.SkinButton();
		    this.Btn_Ok = new CCWin.SkinControl.SkinButton();
		    this.PasswordInput.SuspendLayout();
		    base.SuspendLayout();
		    this.PromptLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
		    this.PromptLabel.AutoSize = true;
		    this.PromptLabel.BackColor = System.Drawing.Color.Transparent;
		    this.PromptLabel.BorderColor = System.Drawing.Color.White;
		    this.PromptLabel.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
		    this.PromptLabel.Location = new System.Drawing.Point(26, 72);
		    this.PromptLabel.Name = "PromptLabel";
		    this.PromptLabel.Size = new System.Drawing.Size(77, 12);
		    this.PromptLabel.TabIndex = 3;
		    this.PromptLabel.Text = "skinLabel1";
		    this.PasswordInput.BackColor = System.Drawing.Color.Transparent;
		    this.PasswordInput.Icon = null;
		    this.PasswordInput.IconIsButton = false;
		    this.PasswordInput.IconMouseState = CCWin.SkinClass.ControlState.Normal;
		    this.PasswordInput.Location = new System.Drawing.Point(109, 68);
		    this.PasswordInput.Margin = new System.Windows.Forms.Padding(0);
		    this.PasswordInput.MinimumSize = new System.Drawing.Size(28, 28);
		    this.PasswordInput.MouseBack = null;
		    this.PasswordInput.MouseState = CCWin.SkinClass.ControlState.Normal;
		    this.PasswordInput.Name = "PasswordInput";
		    this.PasswordInput.NormlBack = null;
		    this.PasswordInput.Padding = new System.Windows.Forms.Padding(5);
		    this.PasswordInput.Size = new System.Drawing.Size(185, 28);
		    this.PasswordInput.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
		    this.PasswordInput.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.PasswordInput.SkinTxt.Font = new System.Drawing.Font("宋体", 9.75f);
		    this.PasswordInput.SkinTxt.Location = new System.Drawing.Point(5, 5);
		    this.PasswordInput.SkinTxt.Name = "BaseText";
		    this.PasswordInput.SkinTxt.Size = new System.Drawing.Size(175, 15);
		    this.PasswordInput.SkinTxt.TabIndex = 0;
		    this.PasswordInput.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
		    this.PasswordInput.SkinTxt.WaterText = "需要密码";
		    this.PasswordInput.TabIndex = 2;
		    this.Btn_Cancel.BackColor = System.Drawing.Color.Transparent;
		    this.Btn_Cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
		    this.Btn_Cancel.DownBack = null;
		    this.Btn_Cancel.Location = new System.Drawing.Point(219, 129);
		    this.Btn_Cancel.MouseBack = null;
		    this.Btn_Cancel.Name = "Btn_Cancel";
		    this.Btn_Cancel.NormlBack = null;
		    this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
		    this.Btn_Cancel.TabIndex = 5;
		    this.Btn_Cancel.Text = "取消";
		    this.Btn_Cancel.UseVisualStyleBackColor = false;
		    this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
		    this.Btn_Ok.BackColor = System.Drawing.Color.Transparent;
		    this.Btn_Ok.ControlState = CCWin.SkinClass.ControlState.Normal;
		    this.Btn_Ok.DownBack = null;
		    this.Btn_Ok.Location = new System.Drawing.Point(133, 129);
		    this.Btn_Ok.MouseBack = null;
		    this.Btn_Ok.Name = "Btn_Ok";
		    this.Btn_Ok.NormlBack = null;
		    this.Btn_Ok.Size = new System.Drawing.Size(75, 23);
		    this.Btn_Ok.TabIndex = 4;
		    this.Btn_Ok.Text = "确定";
		    this.Btn_Ok.UseVisualStyleBackColor = false;
		    this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
		    base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		    base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    base.ClientSize = new System.Drawing.Size(325, 169);
		    base.Controls.Add(this.Btn_Cancel);
		    base.Controls.Add(this.Btn_Ok);
		    base.Controls.Add(this.PromptLabel);
		    base.Controls.Add(this.PasswordInput);
		    base.Name = "Password";
		    this.Text = "密码";
		    this.PasswordInput.ResumeLayout(false);
		    this.PasswordInput.PerformLayout();
		    base.ResumeLayout(false);
		    base.PerformLayout();
		}

		private System.ComponentModel.IContainer components;

		private CCWin.SkinControl.SkinLabel PromptLabel;

		private CCWin.SkinControl.SkinTextBox PasswordInput;

		private CCWin.SkinControl.SkinButton Btn_Cancel;

		private CCWin.SkinControl.SkinButton Btn_Ok;
	}
}
