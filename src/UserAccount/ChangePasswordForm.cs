using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESPlus.Rapid;
using ESPlus.Serialization;
using Forms2;
using VeldeLia;
using PasswordProtection;
using RoomCommands;

namespace UserAccount
{
	internal class ChangePasswordForm : SkinFormBase
	{
		public ChangePasswordForm(IRapidPassiveEngine engine)
		{
			InitializeComponent();
			this.rapidPassiveEngine = engine;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		public bool UserNameVisible
		{
			get
			{
				return this.userNameBox.Visible;
			}
			set
			{
				this.userNameBox.Visible = value;
				this.userNameLabel.Visible = value;
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (this.newPasswordBox.SkinTxt.Text != this.confirmPasswordBox.SkinTxt.Text)
			{
				MessageBoxEx.Show(Resources3.StringTable.GetString(11320));
				this.DialogResult = DialogResult.None;
				return;
			}
			try
			{
				ChangePasswordContract changePasswordContract = new ChangePasswordContract(this.userNameBox.SkinTxt.Text.Trim(), this.newPasswordBox.SkinTxt.Text);
				byte[] array = this.rapidPassiveEngine.CustomizeOutter.Query(38, CompactPropertySerializer.Default.Serialize<ChangePasswordContract>(changePasswordContract));
				ChangePasswordResult changePasswordResult = (ChangePasswordResult)BitConverter.ToInt32(array, 0);
				if (changePasswordResult == ChangePasswordResult.OldPasswordWrong)
				{
					MessageBoxEx.Show(Resources3.StringTable.GetString(11344));
					this.userNameBox.SkinTxt.Focus();
					this.DialogResult = DialogResult.None;
				}
				else if (changePasswordResult == ChangePasswordResult.UserNotExist)
				{
					MessageBoxEx.Show(Resources3.StringTable.GetString(11362));
					this.userNameBox.SkinTxt.Focus();
					this.DialogResult = DialogResult.None;
				}
				else
				{
					MessageBoxEx.Show(Resources3.StringTable.GetString(11378));
					RoomCommandHandler.GetInstance().GetCurrentUser().PasswordMD5 = this.newPasswordBox.SkinTxt.Text;
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(Resources3.StringTable.GetString(11396) + ex.Message);
				this.DialogResult = DialogResult.None;
			}
		}

		private void ChangePasswordForm_Load(object sender, EventArgs e)
		{
		}

		private void protectButton_Click(object sender, EventArgs e)
		{
			using (PasswordProtectForm passwordProtectForm = new PasswordProtectForm())
			{
				passwordProtectForm.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ChangePasswordForm));
			this.cancelButton = new SkinButton();
			this.confirmPasswordBox = new SkinTextBox();
			this.newPasswordBox = new SkinTextBox();
			this.confirmPasswordLabel = new SkinLabel();
			this.newPasswordLabel = new SkinLabel();
			this.okButton = new SkinButton();
			this.userNameBox = new SkinTextBox();
			this.userNameLabel = new SkinLabel();
			this.accountLabel = new SkinLabel();
			this.protectButton = new SkinButton();
			this.confirmPasswordBox.SuspendLayout();
			this.newPasswordBox.SuspendLayout();
			this.userNameBox.SuspendLayout();
			this.SuspendLayout();
			this.cancelButton.BackColor = System.Drawing.Color.Transparent;
			this.cancelButton.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
			this.cancelButton.ControlState = ControlState.Normal;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.DownBack = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(11414));
			this.cancelButton.DrawType = DrawStyle.Img;
			this.cancelButton.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.cancelButton.Location = new System.Drawing.Point(143, 159);
			this.cancelButton.MouseBack = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(11458));
			this.cancelButton.Name = Resources3.StringTable.GetString(11504);
			this.cancelButton.NormlBack = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(11530));
			this.cancelButton.Size = new System.Drawing.Size(69, 24);
			this.cancelButton.TabIndex = 136;
			this.cancelButton.Text = Resources3.StringTable.GetString(4516);
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			this.confirmPasswordBox.BackColor = System.Drawing.Color.Transparent;
			this.confirmPasswordBox.Icon = null;
			this.confirmPasswordBox.IconIsButton = false;
			this.confirmPasswordBox.IconMouseState = ControlState.Normal;
			this.confirmPasswordBox.Location = new System.Drawing.Point(82, 119);
			this.confirmPasswordBox.Margin = new System.Windows.Forms.Padding(0);
			this.confirmPasswordBox.MinimumSize = new System.Drawing.Size(28, 28);
			this.confirmPasswordBox.MouseBack = null;
			this.confirmPasswordBox.MouseState = ControlState.Normal;
			this.confirmPasswordBox.Name = Resources3.StringTable.GetString(11576);
			this.confirmPasswordBox.NormlBack = null;
			this.confirmPasswordBox.Padding = new System.Windows.Forms.Padding(5);
			this.confirmPasswordBox.Size = new System.Drawing.Size(205, 28);
			this.confirmPasswordBox.SkinTxt.BorderStyle = BorderStyle.None;
			this.confirmPasswordBox.SkinTxt.Dock = DockStyle.Fill;
			this.confirmPasswordBox.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75f);
			this.confirmPasswordBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
			this.confirmPasswordBox.SkinTxt.Name = Resources3.StringTable.GetString(7378);
			this.confirmPasswordBox.SkinTxt.PasswordChar = '*';
			this.confirmPasswordBox.SkinTxt.Size = new System.Drawing.Size(195, 18);
			this.confirmPasswordBox.SkinTxt.TabIndex = 2;
			this.confirmPasswordBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.confirmPasswordBox.SkinTxt.WaterText = "";
			this.confirmPasswordBox.TabIndex = 2;
			this.newPasswordBox.BackColor = System.Drawing.Color.Transparent;
			this.newPasswordBox.Icon = null;
			this.newPasswordBox.IconIsButton = false;
			this.newPasswordBox.IconMouseState = ControlState.Normal;
			this.newPasswordBox.Location = new System.Drawing.Point(82, 83);
			this.newPasswordBox.Margin = new System.Windows.Forms.Padding(0);
			this.newPasswordBox.MinimumSize = new System.Drawing.Size(28, 28);
			this.newPasswordBox.MouseBack = null;
			this.newPasswordBox.MouseState = ControlState.Normal;
			this.newPasswordBox.Name = Resources3.StringTable.GetString(11612);
			this.newPasswordBox.NormlBack = null;
			this.newPasswordBox.Padding = new System.Windows.Forms.Padding(5);
			this.newPasswordBox.Size = new System.Drawing.Size(205, 28);
			this.newPasswordBox.SkinTxt.BorderStyle = BorderStyle.None;
			this.newPasswordBox.SkinTxt.Dock = DockStyle.Fill;
			this.newPasswordBox.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75f);
			this.newPasswordBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
			this.newPasswordBox.SkinTxt.Name = Resources3.StringTable.GetString(7378);
			this.newPasswordBox.SkinTxt.PasswordChar = '*';
			this.newPasswordBox.SkinTxt.Size = new System.Drawing.Size(195, 18);
			this.newPasswordBox.SkinTxt.TabIndex = 1;
			this.newPasswordBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.newPasswordBox.SkinTxt.WaterText = "";
			this.newPasswordBox.TabIndex = 1;
			this.confirmPasswordLabel.ArtTextStyle = ArtTextStyle.None;
			this.confirmPasswordLabel.AutoSize = true;
			this.confirmPasswordLabel.BackColor = System.Drawing.Color.Transparent;
			this.confirmPasswordLabel.BorderColor = System.Drawing.Color.White;
			this.confirmPasswordLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.confirmPasswordLabel.Location = new System.Drawing.Point(7, 123);
			this.confirmPasswordLabel.Name = Resources3.StringTable.GetString(6624);
			this.confirmPasswordLabel.Size = new System.Drawing.Size(80, 17);
			this.confirmPasswordLabel.TabIndex = 134;
			this.confirmPasswordLabel.Text = Resources3.StringTable.GetString(11646);
			this.newPasswordLabel.ArtTextStyle = ArtTextStyle.None;
			this.newPasswordLabel.AutoSize = true;
			this.newPasswordLabel.BackColor = System.Drawing.Color.Transparent;
			this.newPasswordLabel.BorderColor = System.Drawing.Color.White;
			this.newPasswordLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.newPasswordLabel.Location = new System.Drawing.Point(30, 88);
			this.newPasswordLabel.Name = Resources3.StringTable.GetString(1060);
			this.newPasswordLabel.Size = new System.Drawing.Size(56, 17);
			this.newPasswordLabel.TabIndex = 134;
			this.newPasswordLabel.Text = Resources3.StringTable.GetString(11662);
			this.okButton.BackColor = System.Drawing.Color.Transparent;
			this.okButton.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
			this.okButton.ControlState = ControlState.Normal;
			this.okButton.DialogResult = DialogResult.Cancel;
			this.okButton.DownBack = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(3378));
			this.okButton.DrawType = DrawStyle.Img;
			this.okButton.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.okButton.Location = new System.Drawing.Point(218, 159);
			this.okButton.MouseBack = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(3416));
			this.okButton.Name = Resources3.StringTable.GetString(3456);
			this.okButton.NormlBack = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(3476));
			this.okButton.Size = new System.Drawing.Size(69, 24);
			this.okButton.TabIndex = 133;
			this.okButton.Text = Resources3.StringTable.GetString(11226);
			this.okButton.UseVisualStyleBackColor = false;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			this.userNameBox.BackColor = System.Drawing.Color.Transparent;
			this.userNameBox.Icon = null;
			this.userNameBox.IconIsButton = false;
			this.userNameBox.IconMouseState = ControlState.Normal;
			this.userNameBox.Location = new System.Drawing.Point(82, 46);
			this.userNameBox.Margin = new System.Windows.Forms.Padding(0);
			this.userNameBox.MinimumSize = new System.Drawing.Size(28, 28);
			this.userNameBox.MouseBack = null;
			this.userNameBox.MouseState = ControlState.Normal;
			this.userNameBox.Name = Resources3.StringTable.GetString(11674);
			this.userNameBox.NormlBack = null;
			this.userNameBox.Padding = new System.Windows.Forms.Padding(5);
			this.userNameBox.Size = new System.Drawing.Size(205, 28);
			this.userNameBox.SkinTxt.BorderStyle = BorderStyle.None;
			this.userNameBox.SkinTxt.Dock = DockStyle.Fill;
			this.userNameBox.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75f);
			this.userNameBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
			this.userNameBox.SkinTxt.Name = Resources3.StringTable.GetString(7378);
			this.userNameBox.SkinTxt.PasswordChar = '*';
			this.userNameBox.SkinTxt.Size = new System.Drawing.Size(195, 18);
			this.userNameBox.SkinTxt.TabIndex = 0;
			this.userNameBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.userNameBox.SkinTxt.WaterText = Resources3.StringTable.GetString(11708);
			this.userNameBox.TabIndex = 3;
			this.userNameLabel.ArtTextStyle = ArtTextStyle.None;
			this.userNameLabel.AutoSize = true;
			this.userNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.userNameLabel.BorderColor = System.Drawing.Color.White;
			this.userNameLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.userNameLabel.Location = new System.Drawing.Point(23, 51);
			this.userNameLabel.Name = Resources3.StringTable.GetString(7208);
			this.userNameLabel.Size = new System.Drawing.Size(56, 17);
			this.userNameLabel.TabIndex = 0;
			this.userNameLabel.Text = Resources3.StringTable.GetString(11734);
			this.accountLabel.ArtTextStyle = ArtTextStyle.None;
			this.accountLabel.AutoSize = true;
			this.accountLabel.BackColor = System.Drawing.Color.Transparent;
			this.accountLabel.BorderColor = System.Drawing.Color.White;
			this.accountLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.accountLabel.Location = new System.Drawing.Point(31, 51);
			this.accountLabel.Name = Resources3.StringTable.GetString(1026);
			this.accountLabel.Size = new System.Drawing.Size(56, 17);
			this.accountLabel.TabIndex = 0;
			this.accountLabel.Text = Resources3.StringTable.GetString(11734);
			this.protectButton.BackColor = System.Drawing.Color.Transparent;
			this.protectButton.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
			this.protectButton.ControlState = ControlState.Normal;
			this.protectButton.DialogResult = DialogResult.None;
			this.protectButton.DownBack = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(11746));
			this.protectButton.DrawType = DrawStyle.Img;
			this.protectButton.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.protectButton.Location = new System.Drawing.Point(44, 159);
			this.protectButton.MouseBack = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(11790));
			this.protectButton.Name = Resources3.StringTable.GetString(11836);
			this.protectButton.NormlBack = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(11862));
			this.protectButton.Size = new System.Drawing.Size(69, 24);
			this.protectButton.TabIndex = 136;
			this.protectButton.Text = Resources3.StringTable.GetString(11908);
			this.protectButton.UseVisualStyleBackColor = false;
			this.protectButton.Click += new EventHandler(this.protectButton_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.Back = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(7398));
			this.BorderPalace = (Image)componentResourceManager.GetObject(Resources3.StringTable.GetString(1236));
			base.ClientSize = new System.Drawing.Size(307, 196);
			this.CloseDownBack = VeldeLia.Properties.Resources.LoadBitmap17();
			this.CloseMouseBack = VeldeLia.Properties.Resources.LoadBitmap18();
			this.CloseNormlBack = VeldeLia.Properties.Resources.LoadBitmap16();
			base.Controls.Add(this.protectButton);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.confirmPasswordBox);
			base.Controls.Add(this.newPasswordBox);
			base.Controls.Add(this.confirmPasswordLabel);
			base.Controls.Add(this.newPasswordLabel);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.userNameBox);
			base.Controls.Add(this.userNameLabel);
			base.Controls.Add(this.accountLabel);
			this.MaxDownBack = VeldeLia.Properties.Resources.LoadBitmap202();
			this.MaxMouseBack = VeldeLia.Properties.Resources.LoadBitmap212();
			this.MaxNormlBack = VeldeLia.Properties.Resources.LoadBitmap22();
			this.MiniDownBack = VeldeLia.Properties.Resources.LoadBitmap23();
			this.MiniMouseBack = VeldeLia.Properties.Resources.LoadBitmap242();
			this.MiniNormlBack = VeldeLia.Properties.Resources.LoadBitmap252();
			base.Name = Resources3.StringTable.GetString(11920);
			this.RestoreDownBack = VeldeLia.Properties.Resources.LoadBitmap272();
			this.RestoreMouseBack = VeldeLia.Properties.Resources.LoadBitmap28();
			this.RestoreNormlBack = VeldeLia.Properties.Resources.LoadBitmap292();
			base.ShowInTaskbar = false;
			this.Text = Resources3.StringTable.GetString(11960);
			base.Load += new EventHandler(this.ChangePasswordForm_Load);
			this.confirmPasswordBox.ResumeLayout(false);
			this.confirmPasswordBox.PerformLayout();
			this.newPasswordBox.ResumeLayout(false);
			this.newPasswordBox.PerformLayout();
			this.userNameBox.ResumeLayout(false);
			this.userNameBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IRapidPassiveEngine rapidPassiveEngine;

		private IContainer components;

		private SkinLabel accountLabel;

		private SkinTextBox userNameBox;

		private SkinButton okButton;

		private SkinTextBox newPasswordBox;

		private SkinLabel newPasswordLabel;

		private SkinLabel confirmPasswordLabel;

		private SkinTextBox confirmPasswordBox;

		private SkinButton cancelButton;

		private SkinLabel userNameLabel;

		private SkinButton protectButton;
	}
}
