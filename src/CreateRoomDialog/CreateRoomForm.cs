using System;
using System.Drawing;
using System.Windows.Forms;
using ESBasic;
using ESPlus.Serialization;
using VeldeLia;
using RoomCommands;
using Resources3;
using Forms2;

namespace CreateRoomDialog
{
    internal class CreateRoomForm : SkinFormBase
    {
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinTextBox roomNameTextBox;
        private CCWin.SkinControl.SkinLabel captionLabel;
        private CCWin.SkinControl.SkinLabel roomIdLabel;
        private CCWin.SkinControl.SkinLabel roomNameLabel;
        private CCWin.SkinControl.SkinButton createButton;
        private CCWin.SkinControl.SkinButton cancelButton;
        private CreateRoomTouchHResult touchResult;

        public CreateRoomForm()
        {
            InitializeComponent();
            RoomCommandHandler.GetInstance().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(this.HandleServerMessage));
        }

        public CreateRoomTouchHResult TouchResult
        {
            get { return this.touchResult; }
            set { this.touchResult = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            CreateRoomTouchReq request = new CreateRoomTouchReq();
            // The current user must be a TBUser, or this cast throws.
            request.CreateID = RoomCommandHandler.GetInstance().GetCurrentUser().UserID;
            RoomCommandHandler.GetInstance().SendSerialized(typeof(CreateRoomTouchReq), request, 508);
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            RoomCommandHandler.GetInstance().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(this.HandleServerMessage));
            base.OnClosed(e);
        }

        /// <summary>
        /// Replies are told apart by the type code their request was sent with: 508 is the touch
        /// reply, 509 the create reply, and anything else is ignored.
        /// </summary>
        private void HandleServerMessage(string sourceUserId, int messageType, byte[] info)
        {
            if (messageType == 508)
            {
                CreateRoomTouchHResult result = CompactPropertySerializer.Default.Deserialize<CreateRoomTouchHResult>(info, 0);
                // An unreadable reply is dropped, so TouchResult stays null and Create keeps doing
                // nothing.
                if (result == null)
                {
                    return;
                }

                this.TouchResult = result;
                // The result is stored even when no rooms are left, so Create can still check
                // LeftCount.
                if (this.TouchResult.LeftCount > 0)
                {
                    this.roomIdLabel.Text = (string)this.TouchResult.RoomID;
                }
                else
                {
                    this.roomIdLabel.Text = StringTable.GetString(38584);
                }
                return;
            }

            if (messageType != 509)
            {
                return;
            }

            CreateRoomReq created = CompactPropertySerializer.Default.Deserialize<CreateRoomReq>(info, 0);
            if (created == null)
            {
                return;
            }

            RoomCommandHandler.GetInstance().JoinRoom(created.RoomID, string.Empty);
            this.Close();
        }

        private void RoomNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The length is read before the pressed key is applied, so typing stops at 21
            // characters.
            if (this.roomNameTextBox.SkinTxt.Text.Length > 20)
            {
                e.Handled = true;
            }
        }

        private void CreateButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.roomNameTextBox.SkinTxt.Text))
            {
                MessageBox.Show(StringTable.GetString(38632));
                return;
            }

            // Create does nothing until the reply to the request sent in OnLoad has arrived.
            if (this.TouchResult == null)
            {
                return;
            }

            if (this.TouchResult.LeftCount <= 0)
            {
                return;
            }

            CreateRoomReq request = new CreateRoomReq();
            // The creator ID comes from the server's reply, not from the current user.
            request.CreateID = (string)this.TouchResult.CreateID;
            request.RoomID = (string)this.TouchResult.RoomID;
            request.RoomName = this.roomNameTextBox.SkinTxt.Text;
            // The dialog stays open for the 509 reply, which joins the new room and closes it.
            RoomCommandHandler.GetInstance().SendSerialized(typeof(CreateRoomReq), request, 509);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            this.roomNameTextBox = new CCWin.SkinControl.SkinTextBox();
            this.captionLabel = new CCWin.SkinControl.SkinLabel();
            this.roomIdLabel = new CCWin.SkinControl.SkinLabel();
            this.roomNameLabel = new CCWin.SkinControl.SkinLabel();
            this.createButton = new CCWin.SkinControl.SkinButton();
            this.cancelButton = new CCWin.SkinControl.SkinButton();
            this.roomNameTextBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // roomNameTextBox
            // 
            this.roomNameTextBox.BackColor = System.Drawing.Color.Transparent;
            this.roomNameTextBox.Icon = null;
            this.roomNameTextBox.IconIsButton = false;
            this.roomNameTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.roomNameTextBox.Location = new System.Drawing.Point(107, 62);
            this.roomNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.roomNameTextBox.MinimumSize = new System.Drawing.Size(28, 28);
            this.roomNameTextBox.MouseBack = null;
            this.roomNameTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.roomNameTextBox.Name = "SkinTxt";
            this.roomNameTextBox.NormlBack = null;
            this.roomNameTextBox.Padding = new System.Windows.Forms.Padding(5);
            this.roomNameTextBox.Size = new System.Drawing.Size(185, 28);
            // 
            // roomNameTextBox.SkinTxt
            // 
            this.roomNameTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.roomNameTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roomNameTextBox.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.roomNameTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.roomNameTextBox.SkinTxt.Name = StringTable.GetString(7378);
            this.roomNameTextBox.SkinTxt.Size = new System.Drawing.Size(175, 15);
            this.roomNameTextBox.SkinTxt.TabIndex = 0;
            this.roomNameTextBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.roomNameTextBox.SkinTxt.WaterText = "请输入会议名称";
            this.roomNameTextBox.SkinTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RoomNameTextBox_KeyPress);
            this.roomNameTextBox.TabIndex = 0;
            // 
            // captionLabel
            // 
            this.captionLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.captionLabel.AutoSize = true;
            this.captionLabel.BackColor = System.Drawing.Color.Transparent;
            this.captionLabel.BorderColor = System.Drawing.Color.White;
            this.captionLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.captionLabel.Location = new System.Drawing.Point(29, 105);
            this.captionLabel.Name = "skinLabel2";
            this.captionLabel.Size = new System.Drawing.Size(65, 12);
            this.captionLabel.TabIndex = 1;
            this.captionLabel.Text = "接口";
            // 
            // roomIdLabel
            // 
            this.roomIdLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.roomIdLabel.AutoSize = true;
            this.roomIdLabel.BackColor = System.Drawing.Color.Transparent;
            this.roomIdLabel.BorderColor = System.Drawing.Color.White;
            this.roomIdLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.roomIdLabel.ForeColor = System.Drawing.Color.Tomato;
            this.roomIdLabel.Location = new System.Drawing.Point(104, 105);
            this.roomIdLabel.Name = "serverLabel";
            this.roomIdLabel.Size = new System.Drawing.Size(12, 12);
            this.roomIdLabel.TabIndex = 2;
            this.roomIdLabel.Text = "无";
            // 
            // roomNameLabel
            // 
            this.roomNameLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.roomNameLabel.AutoSize = true;
            this.roomNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.roomNameLabel.BorderColor = System.Drawing.Color.White;
            this.roomNameLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.roomNameLabel.Location = new System.Drawing.Point(29, 67);
            this.roomNameLabel.Name = "skinLabel1";
            this.roomNameLabel.Size = new System.Drawing.Size(65, 12);
            this.roomNameLabel.TabIndex = 1;
            this.roomNameLabel.Text = "会议名称";
            // 
            // createButton
            // 
            this.createButton.BackColor = System.Drawing.Color.Transparent;
            this.createButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.createButton.DownBack = null;
            this.createButton.Location = new System.Drawing.Point(163, 156);
            this.createButton.MouseBack = null;
            this.createButton.Name = StringTable.GetString(10732);
            this.createButton.NormlBack = null;
            this.createButton.Size = new System.Drawing.Size(75, 23);
            this.createButton.TabIndex = 3;
            this.createButton.Text = StringTable.GetString(10754);
            this.createButton.UseVisualStyleBackColor = false;
            this.createButton.Click += new System.EventHandler(this.CreateButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.Transparent;
            this.cancelButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cancelButton.DownBack = null;
            this.cancelButton.Location = new System.Drawing.Point(249, 156);
            this.cancelButton.MouseBack = null;
            this.cancelButton.Name = StringTable.GetString(10762);
            this.cancelButton.NormlBack = null;
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = StringTable.GetString(4516);
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CreateRoomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 196);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.roomIdLabel);
            this.Controls.Add(this.roomNameLabel);
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.roomNameTextBox);
            this.Name = "M8";
            this.Text = StringTable.GetString(38730);
            this.roomNameTextBox.ResumeLayout(false);
            this.roomNameTextBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
