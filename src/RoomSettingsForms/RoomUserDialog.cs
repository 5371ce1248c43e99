using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Reflection3;
using Resources3;
using RoomCommands;

namespace RoomSettingsForms
{
	class RoomUserDialog : Forms2.SkinFormBase
	{
		private System.ComponentModel.IContainer components = null;
		private SkinLabel nickLabel;
		private SkinTextBox nickTextBox;
		private SkinButton cancelButton;
		private SkinButton okButton;

		public string UserID { get; set; }

		public RoomUserDialog()
		{
			InitializeComponent();
		}

		void CancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		void OkButton_Click(object sender, EventArgs e)
		{
			// An empty field keeps the dialog open and sends nothing; text of only spaces still
			// passes and becomes the new nickname.
			if (string.IsNullOrEmpty(nickTextBox.SkinTxt.Text))
				return;

			VeldeLia.SetUserStateBool command = new VeldeLia.SetUserStateBool();
			command.Cmd = VeldeLia.UserStateInRoomCmd.UserNick;
			command.Status = false;
			command.RoomID = RoomCommandHandler.GetInstance().SubRoomSeting.RoomID;
			command.SubRoomID = RoomCommandHandler.GetInstance().SubRoomSeting.SubRoomID;
			command.OperatorID = RoomCommandHandler.GetInstance().GetUserBelongRoom2().UserID;
			// Set UserID before showing the dialog; it names the member being renamed.
			command.RecvID = UserID;
			command.UserNick = nickTextBox.SkinTxt.Text;
			RoomCommandHandler.GetInstance().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555427)), command, 133);

			// OK is reported only after the command has been sent.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.nickLabel = new SkinLabel();
			this.nickTextBox = new SkinTextBox();
			this.cancelButton = new SkinButton();
			this.okButton = new SkinButton();
			this.nickTextBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// nickLabel
			// 
			this.nickLabel.ArtTextStyle = ArtTextStyle.None;
			this.nickLabel.AutoSize = true;
			this.nickLabel.BackColor = Color.Transparent;
			this.nickLabel.BorderColor = Color.White;
			this.nickLabel.Font = new Font(StringTable.GetString(6306), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.nickLabel.Location = new Point(17, 67);
			this.nickLabel.Name = StringTable.GetString(6624);
			this.nickLabel.Size = new Size(68, 17);
			this.nickLabel.TabIndex = 3;
			this.nickLabel.Text = StringTable.GetString(39528);
			// 
			// nickTextBox
			// 
			this.nickTextBox.BackColor = Color.Transparent;
			this.nickTextBox.Icon = null;
			this.nickTextBox.IconIsButton = false;
			this.nickTextBox.IconMouseState = ControlState.Normal;
			this.nickTextBox.Location = new Point(95, 62);
			this.nickTextBox.Margin = new Padding(0);
			this.nickTextBox.MinimumSize = new Size(28, 28);
			this.nickTextBox.MouseBack = null;
			this.nickTextBox.MouseState = ControlState.Normal;
			this.nickTextBox.Name = StringTable.GetString(38742);
			this.nickTextBox.NormlBack = null;
			this.nickTextBox.Padding = new Padding(5);
			this.nickTextBox.Size = new Size(185, 28);
			this.nickTextBox.SkinTxt.BorderStyle = BorderStyle.None;
			this.nickTextBox.SkinTxt.Dock = DockStyle.Fill;
			this.nickTextBox.SkinTxt.Font = new Font(StringTable.GetString(6306), 9.75F);
			this.nickTextBox.SkinTxt.Location = new Point(5, 5);
			this.nickTextBox.SkinTxt.Name = StringTable.GetString(7378);
			this.nickTextBox.SkinTxt.Size = new Size(175, 18);
			this.nickTextBox.SkinTxt.TabIndex = 0;
			this.nickTextBox.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
			this.nickTextBox.SkinTxt.WaterText = StringTable.GetString(39542);
			this.nickTextBox.TabIndex = 2;
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = Color.Transparent;
			this.cancelButton.ControlState = ControlState.Normal;
			this.cancelButton.DownBack = null;
			this.cancelButton.Location = new Point(208, 113);
			this.cancelButton.MouseBack = null;
			this.cancelButton.Name = StringTable.GetString(10762);
			this.cancelButton.NormlBack = null;
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = StringTable.GetString(4516);
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.BackColor = Color.Transparent;
			this.okButton.ControlState = ControlState.Normal;
			this.okButton.DownBack = null;
			this.okButton.Location = new Point(127, 113);
			this.okButton.MouseBack = null;
			this.okButton.Name = StringTable.GetString(10732);
			this.okButton.NormlBack = null;
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 5;
			this.okButton.Text = StringTable.GetString(11226);
			this.okButton.UseVisualStyleBackColor = false;
			this.okButton.Click += new EventHandler(this.OkButton_Click);
			// 
			// RoomUserDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(317, 154);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.nickLabel);
			this.Controls.Add(this.nickTextBox);
			this.Name = StringTable.GetString(39560);
			this.Text = StringTable.GetString(39600);
			this.nickTextBox.ResumeLayout(false);
			this.nickTextBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
