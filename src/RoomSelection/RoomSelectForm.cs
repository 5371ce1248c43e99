using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CCWin.SkinControl;
using ESPlus.Serialization;
using VeldeLia;
using RoomCommands;

namespace RoomSelection
{
    
    /// <summary>
    /// Dialog that sends a verification request for the current user and room, using the chosen
    /// group and the typed room nickname.
    /// </summary>
    internal class RoomSelectForm : Forms2.SkinFormBase
    {
        private IContainer components = null;
        private SkinButton skinBtnCancel;
        private SkinButton skinBtnOK;
        private SkinTextBox skinTxtUserNoInRoom;
        private SkinLabel skinLabName;
        private SkinTextBox skinTxtRoomID;
        private SkinComboBox skinCmbGroup;
        private SkinLabel label1;



        public RoomSelectForm()
        {
            InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomSelectForm));
            this.skinBtnCancel = new CCWin.SkinControl.SkinButton();
            this.skinBtnOK = new CCWin.SkinControl.SkinButton();
            this.skinTxtUserNoInRoom = new CCWin.SkinControl.SkinTextBox();
            this.skinLabName = new CCWin.SkinControl.SkinLabel();
            this.skinTxtRoomID = new CCWin.SkinControl.SkinTextBox();
            this.skinCmbGroup = new CCWin.SkinControl.SkinComboBox();
            this.label1 = new CCWin.SkinControl.SkinLabel();
            this.skinTxtUserNoInRoom.SuspendLayout();
            this.skinTxtRoomID.SuspendLayout();
            this.SuspendLayout();

            // 
            // skinBtnCancel
            //
            this.skinBtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.skinBtnCancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.skinBtnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.skinBtnCancel.DownBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(11102))));
            this.skinBtnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinBtnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinBtnCancel.Location = new System.Drawing.Point(163, 142);
            this.skinBtnCancel.MouseBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(11142))));
            this.skinBtnCancel.Name = "skinBtnCancel";
            this.skinBtnCancel.NormlBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(11184))));
            this.skinBtnCancel.Size = new System.Drawing.Size(69, 24);
            this.skinBtnCancel.TabIndex = 141;
            this.skinBtnCancel.Text = "重置";
            this.skinBtnCancel.UseVisualStyleBackColor = false;

            // 
            // skinBtnOK
            //
            this.skinBtnOK.BackColor = System.Drawing.Color.Transparent;
            this.skinBtnOK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.skinBtnOK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinBtnOK.DownBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3378))));
            this.skinBtnOK.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinBtnOK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinBtnOK.Location = new System.Drawing.Point(238, 142);
            this.skinBtnOK.MouseBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3416))));
            this.skinBtnOK.Name = "skinBtnOK";
            this.skinBtnOK.NormlBack = ((System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3476))));
            this.skinBtnOK.Size = new System.Drawing.Size(69, 24);
            this.skinBtnOK.TabIndex = 140;
            this.skinBtnOK.Text = "ok";
            this.skinBtnOK.UseVisualStyleBackColor = false;
            this.skinBtnOK.Click += new System.EventHandler(this.skinBtnOK_Click);

            // 
            // TxtUserNoInRoom
            //
            this.skinTxtUserNoInRoom.BackColor = System.Drawing.Color.Transparent;
            this.skinTxtUserNoInRoom.Icon = null;
            this.skinTxtUserNoInRoom.IconIsButton = false;
            this.skinTxtUserNoInRoom.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTxtUserNoInRoom.Location = new System.Drawing.Point(20, 35);
            this.skinTxtUserNoInRoom.Margin = new System.Windows.Forms.Padding(0);
            this.skinTxtUserNoInRoom.MinimumSize = new System.Drawing.Size(28, 28);
            this.skinTxtUserNoInRoom.MouseBack = null;
            this.skinTxtUserNoInRoom.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTxtUserNoInRoom.Name = "TxtUserNoInRoom";
            this.skinTxtUserNoInRoom.NormlBack = null;
            this.skinTxtUserNoInRoom.Padding = new System.Windows.Forms.Padding(5);
            this.skinTxtUserNoInRoom.Size = new System.Drawing.Size(280, 28);
            this.skinTxtUserNoInRoom.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTxtUserNoInRoom.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTxtUserNoInRoom.SkinTxt.Font = new System.Drawing.Font("宋体", 9.75F);
            this.skinTxtUserNoInRoom.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTxtUserNoInRoom.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.skinTxtUserNoInRoom.SkinTxt.Size = new System.Drawing.Size(270, 15);
            this.skinTxtUserNoInRoom.SkinTxt.TabIndex = 0;
            this.skinTxtUserNoInRoom.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTxtUserNoInRoom.SkinTxt.WaterText = Resources3.StringTable.GetString(23704);
            this.skinTxtUserNoInRoom.TabIndex = 139;
            this.skinTxtUserNoInRoom.Visible = false;

            // 
            // skinLabName
            //
            this.skinLabName.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabName.BackColor = System.Drawing.Color.Transparent;
            this.skinLabName.BorderColor = System.Drawing.Color.White;
            this.skinLabName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabName.Location = new System.Drawing.Point(17, -8);
            this.skinLabName.Name = "skinLabName";
            this.skinLabName.Size = new System.Drawing.Size(306, 43);
            this.skinLabName.TabIndex = 142;
            this.skinLabName.Text = "名字";
            this.skinLabName.Visible = false;

            // 
            // TxtRoomID
            //
            this.skinTxtRoomID.BackColor = System.Drawing.Color.Transparent;
            this.skinTxtRoomID.Icon = null;
            this.skinTxtRoomID.IconIsButton = false;
            this.skinTxtRoomID.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTxtRoomID.Location = new System.Drawing.Point(20, 65);
            this.skinTxtRoomID.Margin = new System.Windows.Forms.Padding(0);
            this.skinTxtRoomID.MinimumSize = new System.Drawing.Size(28, 28);
            this.skinTxtRoomID.MouseBack = null;
            this.skinTxtRoomID.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTxtRoomID.Name = "TxtRoomID";
            this.skinTxtRoomID.NormlBack = null;
            this.skinTxtRoomID.Padding = new System.Windows.Forms.Padding(5);
            this.skinTxtRoomID.Size = new System.Drawing.Size(280, 28);
            this.skinTxtRoomID.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTxtRoomID.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTxtRoomID.SkinTxt.Font = new System.Drawing.Font("宋体", 9.75F);
            this.skinTxtRoomID.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTxtRoomID.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.skinTxtRoomID.SkinTxt.Size = new System.Drawing.Size(270, 15);
            this.skinTxtRoomID.SkinTxt.TabIndex = 0;
            this.skinTxtRoomID.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTxtRoomID.SkinTxt.WaterText = Resources3.StringTable.GetString(23842);
            this.skinTxtRoomID.TabIndex = 139;

            // 
            // skinCmbGroup
            //
            this.skinCmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.skinCmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skinCmbGroup.FormattingEnabled = true;
            this.skinCmbGroup.Location = new System.Drawing.Point(127, 104);
            this.skinCmbGroup.Name = "skinCmbGroup";
            this.skinCmbGroup.Size = new System.Drawing.Size(133, 22);
            this.skinCmbGroup.TabIndex = 143;
            this.skinCmbGroup.WaterText = "";

            // 
            // label1
            //
            this.label1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(17, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 142;
            this.label1.Text = "管理组别:";

            //
            // frmPortrait
            //
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = skinBtnCancel;
            ClientSize = new System.Drawing.Size(330, 183);
            Controls.Add(skinCmbGroup);
            Controls.Add(label1);
            Controls.Add(skinLabName);
            Controls.Add(skinBtnCancel);
            Controls.Add(skinBtnOK);
            Controls.Add(skinTxtRoomID);
            Controls.Add(skinTxtUserNoInRoom);
            Name = "frmPortrait";
            Text = "口令认证用户";
            this.skinTxtUserNoInRoom.ResumeLayout(false);
            this.skinTxtUserNoInRoom.PerformLayout();
            this.skinTxtRoomID.ResumeLayout(false);
            this.skinTxtRoomID.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


       

        protected override void OnLoad(EventArgs e)
        {
            skinCmbGroup.Items.Clear();

            RoomCommandHandler.GetInstance().LoadRoomGroups();

            // A null group list leaves the combo empty, so OK always stops at the missing-group
            // check.
            if (RoomCommandHandler.GetInstance().RoomGroups != null)
            {
                //加载所有组别
                foreach (RoomGroup group in RoomCommandHandler.GetInstance().RoomGroups)
                {
                    skinCmbGroup.Items.Add(group);
                }
            }

            base.OnLoad(e);
        }


        private void skinBtnOK_Click(object sender,EventArgs e)
        {
            // Only an empty nickname is rejected; whitespace-only text passes.
            if (string.IsNullOrEmpty(this.skinTxtRoomID.SkinTxt.Text))
            {
                MessageBox.Show(Resources3.StringTable.GetString(23660));
                return;
            }

            // SelectedItem is null when nothing is picked or the list is empty.
            RoomGroup group = this.skinCmbGroup.SelectedItem as RoomGroup;
            if (group == null)
            {
                MessageBox.Show(Resources3.StringTable.GetString(23684));
                return;
            }

            WaitVerifyInfo info = new WaitVerifyInfo();

            info.UserID = RoomCommandHandler.GetInstance().GetCurrentUser().UserID;

            info.RoomID = RoomCommandHandler.GetInstance().GetRoom().RoomID;

            info.RoomNick = this.skinTxtRoomID.SkinTxt.Text;
            // This box is hidden, so the user cannot edit the value sent here.
            info.UserNoInRoom = this.skinTxtUserNoInRoom.SkinTxt.Text;
            info.GroupID = group.AutoID;

            byte[] requestData = RoomCommandHandler.GetInstance().GetRapidEngine().CustomizeOutter.Query(205, CompactPropertySerializer.Default.Serialize<WaitVerifyInfo>(info));

            // The reply is decoded as UTF-8 and shown as-is.
            string sResult = Encoding.UTF8.GetString(requestData);
            MessageBox.Show(sResult);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }

}
