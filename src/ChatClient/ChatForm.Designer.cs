using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VeldeLia.TaskCtrls;
using VeldeLia;

namespace ChatClient
{
    internal partial class ChatForm : WorkSpace
    {
        protected override void Dispose(bool a)
        {
            if (a && (components != null))
            {
                DisposeObject(components);
            }
            base.Dispose(a);
        }


        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            CCWin.SkinControl.ChatListItem chatListItem1 = new CCWin.SkinControl.ChatListItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem1 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem2 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem3 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem4 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListItem chatListItem2 = new CCWin.SkinControl.ChatListItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem5 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem6 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem7 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem8 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListItem chatListItem3 = new CCWin.SkinControl.ChatListItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem9 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem10 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem11 = new CCWin.SkinControl.ChatListSubItem();
            new System.ComponentModel.ComponentResourceManager(typeof(ChatForm));
            CCWin.SkinControl.ChatListItem chatListItem4 = new CCWin.SkinControl.ChatListItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem12 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem13 = new CCWin.SkinControl.ChatListSubItem();
            this.chatListBox = new CCWin.SkinControl.ChatListBox();
            this.contentPanel = new CCWin.SkinControl.SkinPanel();
            this.deletePanel = new AccountSnapshots.AccountSnapshotWorkspace();
            this.cancelTalkLimitPanel = new LoginRecordsView.LoginRecordForm();
            this.personalInfoPanel = new PersonalInfoUi.PersonalInfoWorkSpace();
            this.cancelAdminPanel = new RechargeReports.RechargeRecordForm();
            this.muteTalkPanel = new WithdrawRecords.WithdrawRecordForm();
            this.setAdminPanel = new WithdrawalUI.WithdrawForm();
            this.stopRecordPanel = new global::SubCertManagePanel();
            this.shutdownPanel = new RoomLogView.RoomFCLogForm();
            this.restartServerPanel = new DisputeManagement.DisputeListForm();
            this.factoryResetPanel = new FcLogReports.FcLogReportForm();
            this.serverParamPanel = new UserOpLogViews.UserOpLogForm();
            this.waitVerifyPanel = new WaitVerifyUi.WaitVerifyForm();
            this.userPowerPanel = new UserPowerManagement.UserPowerForm();
            this.douInfoPanel = new DouInfoDashboard.DouInfoForm();
            this.gameRoomPanel = new GameLobby.GameRoomPanel();
            base.SuspendLayout();

            this.chatListBox.BackColor = System.Drawing.Color.FromArgb(50, 255, 255, 255);
            this.chatListBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.chatListBox.DrawContentType = default(CCWin.SkinControl.DrawContentType);
            this.chatListBox.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.chatListBox.ForeColor = System.Drawing.Color.Black;
            this.chatListBox.FriendsMobile = true;
            this.chatListBox.IconSizeMode = (CCWin.SkinControl.ChatListItemIcon)27;

            chatListItem1.Bounds = new System.Drawing.Rectangle(0, 1, 148, 137);
            chatListItem1.IsOpen = true;
            chatListItem1.IsTwinkleHide = false;
            chatListItem1.OwnerChatListBox = this.chatListBox;

            chatListSubItem1.Bounds = new System.Drawing.Rectangle(0, 27, 148, 27);
            chatListSubItem1.DisplayName = "删除";
            chatListSubItem1.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem1.HeadRect = new System.Drawing.Rectangle(5, 30, 20, 20);
            chatListSubItem1.ID = null;
            chatListSubItem1.IpAddress = null;
            chatListSubItem1.IsTwinkle = false;
            chatListSubItem1.IsTwinkleHide = false;
            chatListSubItem1.IsVip = false;
            chatListSubItem1.LastWords = "";
            chatListSubItem1.NicName = "删除";
            chatListSubItem1.OwnerListItem = chatListItem1;
            chatListSubItem1.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem1.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem1.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem1.Tag = null;
            chatListSubItem1.TcpPort = 0;
            chatListSubItem1.UpdPort = 0;

            chatListSubItem2.Bounds = new System.Drawing.Rectangle(0, 55, 148, 27);
            chatListSubItem2.DisplayName = "重启服务器";
            chatListSubItem2.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem2.HeadRect = new System.Drawing.Rectangle(5, 58, 20, 20);
            chatListSubItem2.ID = null;
            chatListSubItem2.IpAddress = null;
            chatListSubItem2.IsTwinkle = false;
            chatListSubItem2.IsTwinkleHide = false;
            chatListSubItem2.IsVip = false;
            chatListSubItem2.LastWords = "";
            chatListSubItem2.NicName = "重启服务器";
            chatListSubItem2.OwnerListItem = chatListItem1;
            chatListSubItem2.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem2.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem2.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem2.Tag = null;
            chatListSubItem2.TcpPort = 0;
            chatListSubItem2.UpdPort = 0;

            chatListSubItem3.Bounds = new System.Drawing.Rectangle(0, 83, 148, 27);
            chatListSubItem3.DisplayName = "恢复出厂设置";
            chatListSubItem3.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem3.HeadRect = new System.Drawing.Rectangle(5, 86, 20, 20);
            chatListSubItem3.ID = null;
            chatListSubItem3.IpAddress = null;
            chatListSubItem3.IsTwinkle = false;
            chatListSubItem3.IsTwinkleHide = false;
            chatListSubItem3.IsVip = false;
            chatListSubItem3.LastWords = "";
            chatListSubItem3.NicName = Resources3.StringTable.GetString(19118);
            chatListSubItem3.OwnerListItem = chatListItem1;
            chatListSubItem3.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem3.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem3.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem3.Tag = null;
            chatListSubItem3.TcpPort = 0;
            chatListSubItem3.UpdPort = 0;

            chatListSubItem4.Bounds = new System.Drawing.Rectangle(0, 111, 148, 27);
            chatListSubItem4.DisplayName = "服务器参数";
            chatListSubItem4.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem4.HeadRect = new System.Drawing.Rectangle(5, 114, 20, 20);
            chatListSubItem4.ID = null;
            chatListSubItem4.IpAddress = null;
            chatListSubItem4.IsTwinkle = false;
            chatListSubItem4.IsTwinkleHide = false;
            chatListSubItem4.IsVip = false;
            chatListSubItem4.LastWords = "";
            chatListSubItem4.NicName = Resources3.StringTable.GetString(19118);
            chatListSubItem4.OwnerListItem = chatListItem1;
            chatListSubItem4.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem4.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem4.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem4.Tag = null;
            chatListSubItem4.TcpPort = 0;
            chatListSubItem4.UpdPort = 0;

            chatListItem1.SubItems.AddRange(new CCWin.SkinControl.ChatListSubItem[] { chatListSubItem1, chatListSubItem2, chatListSubItem3, chatListSubItem4 });
            chatListItem1.Text = "删除";
            chatListItem1.TwinkleSubItemNumber = 0;

            chatListItem2.Bounds = new System.Drawing.Rectangle(0, 139, 148, 137);
            chatListItem2.IsOpen = true;
            chatListItem2.IsTwinkleHide = false;
            chatListItem2.OwnerChatListBox = this.chatListBox;

            chatListSubItem5.Bounds = new System.Drawing.Rectangle(0, 165, 148, 27);
            chatListSubItem5.DisplayName = "对讲";
            chatListSubItem5.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem5.HeadRect = new System.Drawing.Rectangle(5, 168, 20, 20);
            chatListSubItem5.ID = null;
            chatListSubItem5.IpAddress = null;
            chatListSubItem5.IsTwinkle = false;
            chatListSubItem5.IsTwinkleHide = false;
            chatListSubItem5.IsVip = false;
            chatListSubItem5.LastWords = "";
            chatListSubItem5.NicName = "对讲";
            chatListSubItem5.OwnerListItem = chatListItem2;
            chatListSubItem5.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem5.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem5.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem5.Tag = null;
            chatListSubItem5.TcpPort = 0;
            chatListSubItem5.UpdPort = 0;

            chatListSubItem6.Bounds = new System.Drawing.Rectangle(0, 193, 148, 27);
            chatListSubItem6.DisplayName = "设置管理员";
            chatListSubItem6.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem6.HeadRect = new System.Drawing.Rectangle(5, 196, 20, 20);
            chatListSubItem6.ID = null;
            chatListSubItem6.IpAddress = null;
            chatListSubItem6.IsTwinkle = false;
            chatListSubItem6.IsTwinkleHide = false;
            chatListSubItem6.IsVip = false;
            chatListSubItem6.LastWords = "";
            chatListSubItem6.NicName = "设置管理员";
            chatListSubItem6.OwnerListItem = chatListItem2;
            chatListSubItem6.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem6.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem6.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem6.Tag = null;
            chatListSubItem6.TcpPort = 0;
            chatListSubItem6.UpdPort = 0;

            chatListSubItem7.Bounds = new System.Drawing.Rectangle(0, 221, 148, 27);
            chatListSubItem7.DisplayName = "取消管理员";
            chatListSubItem7.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem7.HeadRect = new System.Drawing.Rectangle(5, 224, 20, 20);
            chatListSubItem7.ID = null;
            chatListSubItem7.IpAddress = null;
            chatListSubItem7.IsTwinkle = false;
            chatListSubItem7.IsTwinkleHide = false;
            chatListSubItem7.IsVip = false;
            chatListSubItem7.LastWords = "";
            chatListSubItem7.NicName = "取消管理员";
            chatListSubItem7.OwnerListItem = chatListItem2;
            chatListSubItem7.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem7.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem7.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem7.Tag = null;
            chatListSubItem7.TcpPort = 0;
            chatListSubItem7.UpdPort = 0;

            chatListSubItem8.Bounds = new System.Drawing.Rectangle(0, 249, 148, 27);
            chatListSubItem8.DisplayName = "禁止发言";
            chatListSubItem8.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem8.HeadRect = new System.Drawing.Rectangle(5, 252, 20, 20);
            chatListSubItem8.ID = null;
            chatListSubItem8.IpAddress = null;
            chatListSubItem8.IsTwinkle = false;
            chatListSubItem8.IsTwinkleHide = false;
            chatListSubItem8.IsVip = false;
            chatListSubItem8.LastWords = "";
            chatListSubItem8.NicName = "禁止发言";
            chatListSubItem8.OwnerListItem = chatListItem2;
            chatListSubItem8.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem8.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem8.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem8.Tag = null;
            chatListSubItem8.TcpPort = 0;
            chatListSubItem8.UpdPort = 0;

            chatListItem2.SubItems.AddRange(new CCWin.SkinControl.ChatListSubItem[] { chatListSubItem5, chatListSubItem6, chatListSubItem7, chatListSubItem8 });
            chatListItem2.Text = Resources3.StringTable.GetString(144798);
            chatListItem2.TwinkleSubItemNumber = 0;

            chatListItem3.Bounds = new System.Drawing.Rectangle(0, 277, 148, 109);
            chatListItem3.IsOpen = true;
            chatListItem3.IsTwinkleHide = false;
            chatListItem3.OwnerChatListBox = this.chatListBox;

            chatListSubItem9.Bounds = new System.Drawing.Rectangle(0, 303, 148, 27);
            chatListSubItem9.DisplayName = "解除禁言";
            chatListSubItem9.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem9.HeadRect = new System.Drawing.Rectangle(5, 306, 20, 20);
            chatListSubItem9.ID = null;
            chatListSubItem9.IpAddress = null;
            chatListSubItem9.IsTwinkle = false;
            chatListSubItem9.IsTwinkleHide = false;
            chatListSubItem9.IsVip = false;
            chatListSubItem9.LastWords = "";
            chatListSubItem9.NicName = Resources3.StringTable.GetString(19118);
            chatListSubItem9.OwnerListItem = chatListItem3;
            chatListSubItem9.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem9.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem9.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem9.Tag = null;
            chatListSubItem9.TcpPort = 0;
            chatListSubItem9.UpdPort = 0;

            chatListSubItem10.Bounds = new System.Drawing.Rectangle(0, 331, 148, 27);
            chatListSubItem10.DisplayName = "取消发言限制";
            chatListSubItem10.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem10.HeadRect = new System.Drawing.Rectangle(5, 334, 20, 20);
            chatListSubItem10.ID = null;
            chatListSubItem10.IpAddress = null;
            chatListSubItem10.IsTwinkle = false;
            chatListSubItem10.IsTwinkleHide = false;
            chatListSubItem10.IsVip = false;
            chatListSubItem10.LastWords = "";
            chatListSubItem10.NicName = Resources3.StringTable.GetString(19118);
            chatListSubItem10.OwnerListItem = chatListItem3;
            chatListSubItem10.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem10.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem10.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem10.Tag = null;
            chatListSubItem10.TcpPort = 0;
            chatListSubItem10.UpdPort = 0;

            chatListSubItem11.Bounds = new System.Drawing.Rectangle(0, 359, 148, 27);
            chatListSubItem11.DisplayName = "限制发言";
            chatListSubItem11.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem11.HeadRect = new System.Drawing.Rectangle(5, 362, 20, 20);
            chatListSubItem11.ID = null;
            chatListSubItem11.IpAddress = null;
            chatListSubItem11.IsTwinkle = false;
            chatListSubItem11.IsTwinkleHide = false;
            chatListSubItem11.IsVip = false;
            chatListSubItem11.LastWords = "";
            chatListSubItem11.NicName = Resources3.StringTable.GetString(19118);
            chatListSubItem11.OwnerListItem = chatListItem3;
            chatListSubItem11.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem11.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem11.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem11.Tag = null;
            chatListSubItem11.TcpPort = 0;
            chatListSubItem11.UpdPort = 0;

            chatListItem3.SubItems.AddRange(new CCWin.SkinControl.ChatListSubItem[] { chatListSubItem9, chatListSubItem10, chatListSubItem11 });
            chatListItem3.Text = Resources3.StringTable.GetString(144810);
            chatListItem3.TwinkleSubItemNumber = 0;

            chatListItem4.Bounds = new System.Drawing.Rectangle(0, 387, 148, 81);
            chatListItem4.IsOpen = true;
            chatListItem4.IsTwinkleHide = false;
            chatListItem4.OwnerChatListBox = this.chatListBox;

            chatListSubItem12.Bounds = new System.Drawing.Rectangle(0, 413, 148, 27);
            chatListSubItem12.DisplayName = "关机";
            chatListSubItem12.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem12.HeadRect = new System.Drawing.Rectangle(5, 416, 20, 20);
            chatListSubItem12.ID = null;
            chatListSubItem12.IpAddress = null;
            chatListSubItem12.IsTwinkle = false;
            chatListSubItem12.IsTwinkleHide = false;
            chatListSubItem12.IsVip = false;
            chatListSubItem12.LastWords = "";
            chatListSubItem12.NicName = Resources3.StringTable.GetString(19118);
            chatListSubItem12.OwnerListItem = chatListItem4;
            chatListSubItem12.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem12.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem12.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem12.Tag = null;
            chatListSubItem12.TcpPort = 0;
            chatListSubItem12.UpdPort = 0;

            chatListSubItem13.Bounds = new System.Drawing.Rectangle(0, 441, 148, 27);
            chatListSubItem13.DisplayName = "停止远程录制";
            chatListSubItem13.HeadImage = VeldeLia.Properties.Resources.Bitmap16;
            chatListSubItem13.HeadRect = new System.Drawing.Rectangle(5, 444, 20, 20);
            chatListSubItem13.ID = null;
            chatListSubItem13.IpAddress = null;
            chatListSubItem13.IsTwinkle = false;
            chatListSubItem13.IsTwinkleHide = false;
            chatListSubItem13.IsVip = false;
            chatListSubItem13.LastWords = "";
            chatListSubItem13.NicName = Resources3.StringTable.GetString(19118);
            chatListSubItem13.OwnerListItem = chatListItem4;
            chatListSubItem13.PersonalMsg = Resources3.StringTable.GetString(18956);
            chatListSubItem13.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem13.Status = (CCWin.SkinControl.ChatListSubItem.UserStatus)2;
            chatListSubItem13.Tag = null;
            chatListSubItem13.TcpPort = 0;
            chatListSubItem13.UpdPort = 0;

            chatListItem4.SubItems.AddRange(new CCWin.SkinControl.ChatListSubItem[] { chatListSubItem12, chatListSubItem13 });
            // Four panels nothing else opens have an entry here too, each named by the panel's own name.
            foreach (System.Windows.Forms.Control panel in new System.Windows.Forms.Control[] { this.waitVerifyPanel, this.userPowerPanel, this.douInfoPanel, this.gameRoomPanel })
            {
                chatListItem4.SubItems.Add(new CCWin.SkinControl.ChatListSubItem { DisplayName = panel.Name, HeadImage = VeldeLia.Properties.Resources.Bitmap16 });
            }
            chatListItem4.Text = Resources3.StringTable.GetString(144822);
            chatListItem4.TwinkleSubItemNumber = 0;

            this.chatListBox.Items.AddRange(new CCWin.SkinControl.ChatListItem[] { chatListItem1, chatListItem2, chatListItem3, chatListItem4 });
            this.chatListBox.ListHadOpenGroup = null;
            this.chatListBox.ListSubItemMenu = null;
            this.chatListBox.Location = new System.Drawing.Point(0, 0);
            this.chatListBox.Name = "skinChatListBox1";
            this.chatListBox.SelectSubItem = null;
            this.chatListBox.ShowNicName = false;
            this.chatListBox.Size = new System.Drawing.Size(157, 456);
            this.chatListBox.SubItemMenu = null;
            this.chatListBox.SubItemMouseOnColor = System.Drawing.Color.DarkTurquoise;
            this.chatListBox.SubItemSelectColor = System.Drawing.Color.DodgerBlue;
            this.chatListBox.TabIndex = 0;
            this.chatListBox.Text = "skinChatListBox1";
            this.chatListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnChatListBoxMouseUp);

            this.contentPanel.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.contentPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.DownBack = null;
            this.contentPanel.Location = new System.Drawing.Point(157, 0);
            this.contentPanel.MouseBack = null;
            this.contentPanel.Name = "skinPanel4";
            this.contentPanel.NormlBack = null;
            this.contentPanel.Size = new System.Drawing.Size(495, 456);
            this.contentPanel.TabIndex = 1;
            this.contentPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.deletePanel, this.cancelTalkLimitPanel, this.personalInfoPanel, this.cancelAdminPanel, this.muteTalkPanel, this.setAdminPanel, this.stopRecordPanel, this.shutdownPanel, this.restartServerPanel, this.factoryResetPanel, this.serverParamPanel, this.waitVerifyPanel, this.userPowerPanel, this.douInfoPanel, this.gameRoomPanel });
            foreach (System.Windows.Forms.Control panel in this.contentPanel.Controls) { panel.Dock = System.Windows.Forms.DockStyle.Fill; panel.Visible = false; }

            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.contentPanel);
            base.Controls.Add(this.chatListBox);
            base.Name = "ChatPannel";
            base.Size = new System.Drawing.Size(652, 456);
            base.ResumeLayout(false);
        }

        #endregion

        #region UI

        private CCWin.SkinControl.SkinPanel contentPanel;
        private CCWin.SkinControl.ChatListBox chatListBox;

        #endregion
    }




}
