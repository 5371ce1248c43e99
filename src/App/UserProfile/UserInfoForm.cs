using System;
using System.Windows.Forms;
namespace App.UserProfile
{
	internal class UserInfoForm : Forms2.SkinFormBase
	{
		public event ESBasic.CbGeneric<VeldeLia.TBUser> UserUpdated;
		private int headImageIndex = 0;
		private object extraState;
		private VeldeLia.TBUser currentUser;
		private ESPlus.Rapid.IRapidPassiveEngine rapidPassiveEngine;
		/// <summary>
		/// Capture or file pick sets this and a built-in pick clears it. It decides whether OK
		/// sends the panel image or headImageIndex.
		/// </summary>
		private bool customHeadImage = false;
		private System.ComponentModel.IContainer components;
		private CCWin.SkinControl.SkinLabel idTitleLabel;
		private CCWin.SkinControl.SkinLabel nameLabel;
		private CCWin.SkinControl.SkinLabel signatureLabel;
		private CCWin.SkinControl.SkinTextBox nameTextBox;
		private CCWin.SkinControl.SkinTextBox signatureTextBox;
		private CCWin.SkinControl.SkinButton okButton;
		private CCWin.SkinControl.SkinButton cancelButton;
		private CCWin.SkinControl.SkinPanel headImageFrame;
		private CCWin.SkinControl.SkinPanel headImagePanel;
		private System.Windows.Forms.LinkLabel systemImageLink;
		private System.Windows.Forms.LinkLabel captureLink;
		private CCWin.SkinControl.SkinLabel idValueLabel;
		private System.Windows.Forms.LinkLabel fileImageLink;
		private System.Windows.Forms.ToolTip toolTip;
		public UserInfoForm(ESPlus.Rapid.IRapidPassiveEngine engine, SessionStore.ChatEvent userCache, VeldeLia.TBUser user)
		{
			InitializeComponent();
			this.rapidPassiveEngine = engine;
			this.extraState = userCache;
			this.currentUser = user;
			this.idValueLabel.Text = user.UserID;
			this.nameTextBox.SkinTxt.Text = user.Name;
			this.signatureTextBox.SkinTxt.Text = user.Signature;
			this.headImageIndex = user.HeadImageIndex;
			this.headImagePanel.BackgroundImage = ClientCore.ClientState.GetHeadImage(user);
		}
		private void cancelButton_Click(object sender,EventArgs e)
		{
			this.Close();
		}
		private void okButton_Click(object sender,EventArgs e)
		{
			try
			{
				if(rapidPassiveEngine.Connected)
				{
					currentUser.HeadImageIndex = headImageIndex;
					currentUser.Name = nameTextBox.SkinTxt.Text;
					currentUser.Signature = signatureTextBox.SkinTxt.Text;
					if (customHeadImage)
					{
						currentUser.HeadImageData = ESBasic.Helpers.ImageHelper.Convert(headImagePanel.BackgroundImage);
						// A custom picture is sent as image bytes with index -1. This overrides
						// the index set above, so it must come after that assignment.
						currentUser.HeadImageIndex = -1;
					}
					else
					{
						// Drops any earlier custom image so only the built-in index is sent.
						currentUser.HeadImageData = null;
					}
					this.Cursor = Cursors.WaitCursor;
					ESPlus.Application.UIResultHandler handler = new ESPlus.Application.UIResultHandler(this, new ESPlus.Application.ResultHandler(OnUpdateUserCompleted));
					byte[] data = ESPlus.Serialization.CompactPropertySerializer.Default.Serialize<VeldeLia.TBUser>(currentUser);
					// The outcome comes back through the handler in OnUpdateUserCompleted, which
					// restores the cursor.
					rapidPassiveEngine.SendMessage(null, 33, data, null, 2048, handler.Create(), null);
				}
				else
				{
					// Offline, nothing is sent and currentUser is left unchanged.
					toolTip.Show(Resources3.StringTable.GetString(26666), okButton, new System.Drawing.Point(okButton.Width / 2, - okButton.Height), 3000);
				}
			}
			catch(Exception ex)
			{
				// The wait cursor may already be on when the send throws, so it is reset here.
				this.Cursor = Cursors.Default;
				toolTip.Show(Resources3.StringTable.GetString(26694) + ex.Message, okButton, new System.Drawing.Point(okButton.Width / 2, - okButton.Height), 3000);
			}
		}
		/// <summary>
		/// On failure the dialog stays open so OK can be pressed again. Listeners hear only of a
		/// success, before the dialog closes.
		/// </summary>
		private void OnUpdateUserCompleted(bool succeed,object tag)
		{
			this.Cursor = Cursors.Default;
			if(succeed)
			{
				MessageBox.Show(Resources3.StringTable.GetString(15182));
				if(UserUpdated != null)
				{
					UserUpdated(currentUser);
				}
				this.Close();
			}
			else
			{
				toolTip.Show(Resources3.StringTable.GetString(26708), okButton, new System.Drawing.Point(okButton.Width / 2, - okButton.Height), 3000);
			}
		}
		private void systemImageLink_LinkClicked(object sender,System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			using (ImageBrowser.ImageBrowserForm form = new ImageBrowser.ImageBrowserForm())
			{
				// Opens the browser on the picture currently chosen.
				form.ShowPage(headImageIndex);
				if(form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
				  headImageIndex = form.GetCurrentIndex();
				  headImagePanel.BackgroundImage = ClientCore.ClientState.LoadAvatar(form.GetCurrentIndex());
				  customHeadImage = false;
				}
			}
		}
		private void captureLink_LinkClicked(object sender,System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HeadImageCapture.CaptureDialog dialog = new HeadImageCapture.CaptureDialog();
			if(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
			  headImagePanel.BackgroundImage = dialog.CapturedImage();
			  customHeadImage = true;
			}
		}
		private void fileImageLink_LinkClicked(object sender,System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			using (FileDialogs.ImagePartSelectionForm form = new FileDialogs.ImagePartSelectionForm())
			{
				if(form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					headImagePanel.BackgroundImage = form.GetSelectedImage();
					customHeadImage = true;
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInfoForm));
			this.idTitleLabel = new CCWin.SkinControl.SkinLabel();
			this.nameLabel = new CCWin.SkinControl.SkinLabel();
			this.signatureLabel = new CCWin.SkinControl.SkinLabel();
			this.nameTextBox = new CCWin.SkinControl.SkinTextBox();
			this.signatureTextBox = new CCWin.SkinControl.SkinTextBox();
			this.okButton = new CCWin.SkinControl.SkinButton();
			this.cancelButton = new CCWin.SkinControl.SkinButton();
			this.headImageFrame = new CCWin.SkinControl.SkinPanel();
			this.headImagePanel = new CCWin.SkinControl.SkinPanel();
			this.systemImageLink = new System.Windows.Forms.LinkLabel();
			this.captureLink = new System.Windows.Forms.LinkLabel();
			this.idValueLabel = new CCWin.SkinControl.SkinLabel();
			this.fileImageLink = new System.Windows.Forms.LinkLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.nameTextBox.SuspendLayout();
			this.signatureTextBox.SuspendLayout();
			this.headImageFrame.SuspendLayout();
			this.SuspendLayout();
			this.idTitleLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			this.idTitleLabel.AutoSize = true;
			this.idTitleLabel.BackColor = System.Drawing.Color.Transparent;
			this.idTitleLabel.BorderColor = System.Drawing.Color.White;
			this.idTitleLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.idTitleLabel.Location = new System.Drawing.Point(34, 85);
			this.idTitleLabel.Name = Resources3.StringTable.GetString(1026);
			this.idTitleLabel.Size = new System.Drawing.Size(44, 17);
			this.idTitleLabel.TabIndex = 0;
			this.idTitleLabel.Text = Resources3.StringTable.GetString(6564);
			this.nameLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			this.nameLabel.AutoSize = true;
			this.nameLabel.BackColor = System.Drawing.Color.Transparent;
			this.nameLabel.BorderColor = System.Drawing.Color.White;
			this.nameLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.nameLabel.Location = new System.Drawing.Point(34, 119);
			this.nameLabel.Name = Resources3.StringTable.GetString(1060);
			this.nameLabel.Size = new System.Drawing.Size(44, 17);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = Resources3.StringTable.GetString(26732);
			this.signatureLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			this.signatureLabel.AutoSize = true;
			this.signatureLabel.BackColor = System.Drawing.Color.Transparent;
			this.signatureLabel.BorderColor = System.Drawing.Color.White;
			this.signatureLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.signatureLabel.Location = new System.Drawing.Point(34, 159);
			this.signatureLabel.Name = Resources3.StringTable.GetString(21418);
			this.signatureLabel.Size = new System.Drawing.Size(44, 17);
			this.signatureLabel.TabIndex = 0;
			this.signatureLabel.Text = Resources3.StringTable.GetString(21442);
			this.nameTextBox.BackColor = System.Drawing.Color.Transparent;
			this.nameTextBox.Icon = null;
			this.nameTextBox.IconIsButton = false;
			this.nameTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
			this.nameTextBox.Location = new System.Drawing.Point(81, 114);
			this.nameTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.nameTextBox.MinimumSize = new System.Drawing.Size(28, 28);
			this.nameTextBox.MouseBack = null;
			this.nameTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
			this.nameTextBox.Name = Resources3.StringTable.GetString(21304);
			this.nameTextBox.NormlBack = null;
			this.nameTextBox.Padding = new System.Windows.Forms.Padding(5);
			this.nameTextBox.Size = new System.Drawing.Size(167, 28);
			this.nameTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nameTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nameTextBox.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
			this.nameTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
			this.nameTextBox.SkinTxt.Name = Resources3.StringTable.GetString(7378);
			this.nameTextBox.SkinTxt.Size = new System.Drawing.Size(157, 18);
			this.nameTextBox.SkinTxt.TabIndex = 3;
			this.nameTextBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.nameTextBox.SkinTxt.WaterText = "";
			this.nameTextBox.TabIndex = 3;
			this.signatureTextBox.BackColor = System.Drawing.Color.Transparent;
			this.signatureTextBox.Icon = null;
			this.signatureTextBox.IconIsButton = false;
			this.signatureTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
			this.signatureTextBox.Location = new System.Drawing.Point(81, 155);
			this.signatureTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.signatureTextBox.MinimumSize = new System.Drawing.Size(28, 28);
			this.signatureTextBox.MouseBack = null;
			this.signatureTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
			this.signatureTextBox.Name = Resources3.StringTable.GetString(21258);
			this.signatureTextBox.NormlBack = null;
			this.signatureTextBox.Padding = new System.Windows.Forms.Padding(5);
			this.signatureTextBox.Size = new System.Drawing.Size(346, 28);
			this.signatureTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.signatureTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.signatureTextBox.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
			this.signatureTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
			this.signatureTextBox.SkinTxt.Name = Resources3.StringTable.GetString(7378);
			this.signatureTextBox.SkinTxt.Size = new System.Drawing.Size(336, 18);
			this.signatureTextBox.SkinTxt.TabIndex = 5;
			this.signatureTextBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.signatureTextBox.SkinTxt.WaterText = "";
			this.signatureTextBox.TabIndex = 5;
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.okButton.BackColor = System.Drawing.Color.Transparent;
			this.okButton.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
			this.okButton.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.okButton.DownBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(15570))));
			this.okButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.okButton.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.okButton.Location = new System.Drawing.Point(245, 206);
			this.okButton.MouseBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(15614))));
			this.okButton.Name = Resources3.StringTable.GetString(15660);
			this.okButton.NormlBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(15686))));
			this.okButton.Size = new System.Drawing.Size(69, 24);
			this.okButton.TabIndex = 6;
			this.okButton.Text = Resources3.StringTable.GetString(11226);
			this.okButton.UseVisualStyleBackColor = false;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cancelButton.BackColor = System.Drawing.Color.Transparent;
			this.cancelButton.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
			this.cancelButton.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.DownBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(11414))));
			this.cancelButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.cancelButton.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.cancelButton.Location = new System.Drawing.Point(170, 206);
			this.cancelButton.MouseBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(11458))));
			this.cancelButton.Name = Resources3.StringTable.GetString(11504);
			this.cancelButton.NormlBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(11530))));
			this.cancelButton.Size = new System.Drawing.Size(69, 24);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = Resources3.StringTable.GetString(4516);
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			this.headImageFrame.BackColor = System.Drawing.Color.Transparent;
			this.headImageFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.headImageFrame.Controls.Add(this.headImagePanel);
			this.headImageFrame.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.headImageFrame.DownBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(16402))));
			this.headImageFrame.Location = new System.Drawing.Point(323, 39);
			this.headImageFrame.Margin = new System.Windows.Forms.Padding(0);
			this.headImageFrame.MouseBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(16434))));
			this.headImageFrame.Name = Resources3.StringTable.GetString(6212);
			this.headImageFrame.NormlBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(16468))));
			this.headImageFrame.Palace = true;
			this.headImageFrame.Size = new System.Drawing.Size(104, 104);
			this.headImageFrame.TabIndex = 134;
			this.headImagePanel.BackColor = System.Drawing.Color.Transparent;
			this.headImagePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(21206))));
			this.headImagePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.headImagePanel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.headImagePanel.DownBack = null;
			this.headImagePanel.Location = new System.Drawing.Point(2, 2);
			this.headImagePanel.Margin = new System.Windows.Forms.Padding(0);
			this.headImagePanel.MouseBack = null;
			this.headImagePanel.Name = Resources3.StringTable.GetString(16502);
			this.headImagePanel.NormlBack = null;
			this.headImagePanel.Radius = 4;
			this.headImagePanel.Size = new System.Drawing.Size(100, 100);
			this.headImagePanel.TabIndex = 6;
			this.systemImageLink.AutoSize = true;
			this.systemImageLink.BackColor = System.Drawing.Color.Transparent;
			this.systemImageLink.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.systemImageLink.Location = new System.Drawing.Point(266, 69);
			this.systemImageLink.Name = Resources3.StringTable.GetString(21182);
			this.systemImageLink.Size = new System.Drawing.Size(56, 17);
			this.systemImageLink.TabIndex = 135;
			this.systemImageLink.TabStop = true;
			this.systemImageLink.Text = Resources3.StringTable.GetString(16226);
			this.systemImageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.systemImageLink_LinkClicked);
			this.captureLink.AutoSize = true;
			this.captureLink.BackColor = System.Drawing.Color.Transparent;
			this.captureLink.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.captureLink.Location = new System.Drawing.Point(266, 96);
			this.captureLink.Name = Resources3.StringTable.GetString(16596);
			this.captureLink.Size = new System.Drawing.Size(56, 17);
			this.captureLink.TabIndex = 135;
			this.captureLink.TabStop = true;
			this.captureLink.Text = Resources3.StringTable.GetString(20198);
			this.captureLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.captureLink_LinkClicked);
			this.idValueLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			this.idValueLabel.AutoSize = true;
			this.idValueLabel.BackColor = System.Drawing.Color.Transparent;
			this.idValueLabel.BorderColor = System.Drawing.Color.White;
			this.idValueLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.idValueLabel.Location = new System.Drawing.Point(78, 85);
			this.idValueLabel.Name = Resources3.StringTable.GetString(26742);
			this.idValueLabel.Size = new System.Drawing.Size(43, 17);
			this.idValueLabel.TabIndex = 136;
			this.idValueLabel.Text = Resources3.StringTable.GetString(26770);
			this.fileImageLink.AutoSize = true;
			this.fileImageLink.BackColor = System.Drawing.Color.Transparent;
			this.fileImageLink.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.fileImageLink.Location = new System.Drawing.Point(266, 123);
			this.fileImageLink.Name = Resources3.StringTable.GetString(21158);
			this.fileImageLink.Size = new System.Drawing.Size(56, 17);
			this.fileImageLink.TabIndex = 135;
			this.fileImageLink.TabStop = true;
			this.fileImageLink.Text = Resources3.StringTable.GetString(15814);
			this.fileImageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fileImageLink_LinkClicked);
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Back = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(7398))));
			this.BorderPalace = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(1236))));
			this.ClientSize = new System.Drawing.Size(444, 255);
			this.CloseDownBack = VeldeLia.Properties.Resources.LoadBitmap17();
			this.CloseMouseBack = VeldeLia.Properties.Resources.LoadBitmap18();
			this.CloseNormlBack = VeldeLia.Properties.Resources.LoadBitmap16();
			this.Controls.Add(this.idValueLabel);
			this.Controls.Add(this.fileImageLink);
			this.Controls.Add(this.captureLink);
			this.Controls.Add(this.systemImageLink);
			this.Controls.Add(this.headImageFrame);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.signatureTextBox);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.signatureLabel);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.idTitleLabel);
			this.MaxDownBack = VeldeLia.Properties.Resources.LoadBitmap202();
			this.MaxMouseBack = VeldeLia.Properties.Resources.LoadBitmap212();
			this.MaxNormlBack = VeldeLia.Properties.Resources.LoadBitmap22();
			this.MiniDownBack = VeldeLia.Properties.Resources.LoadBitmap23();
			this.MiniMouseBack = VeldeLia.Properties.Resources.LoadBitmap242();
			this.MiniNormlBack = VeldeLia.Properties.Resources.LoadBitmap252();
			this.Name = Resources3.StringTable.GetString(26784);
			this.RestoreDownBack = VeldeLia.Properties.Resources.LoadBitmap272();
			this.RestoreMouseBack = VeldeLia.Properties.Resources.LoadBitmap28();
			this.RestoreNormlBack = VeldeLia.Properties.Resources.LoadBitmap292();
			this.ShowInTaskbar = false;
			this.Text = Resources3.StringTable.GetString(26824);
			this.nameTextBox.ResumeLayout(false);
			this.nameTextBox.PerformLayout();
			this.signatureTextBox.ResumeLayout(false);
			this.signatureTextBox.PerformLayout();
			this.headImageFrame.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
