using System;
using VeldeLia;
using VeldeLia.TaskCtrls;
using System.Windows.Forms;
using System.Collections.Generic;
using RoomCommands;
namespace ChatClient
{
    partial class ChatForm : WorkSpace
    {

        /// <summary>
        /// InitializeComponent creates these panels in contentPanel. If one is null, SetSelectedSubItem
        /// fails at its SetControlVisible call and stops there.
        /// </summary>
        private AccountSnapshots.AccountSnapshotWorkspace deletePanel;
        private LoginRecordsView.LoginRecordForm cancelTalkLimitPanel;
        private PersonalInfoUi.PersonalInfoWorkSpace personalInfoPanel;
        private RechargeReports.RechargeRecordForm cancelAdminPanel;
        private WithdrawRecords.WithdrawRecordForm muteTalkPanel;
        private WithdrawalUI.WithdrawForm setAdminPanel;
        private global::SubCertManagePanel stopRecordPanel;
        private RoomLogView.RoomFCLogForm shutdownPanel;
        private DisputeManagement.DisputeListForm restartServerPanel;
        private FcLogReports.FcLogReportForm factoryResetPanel;
        private UserOpLogViews.UserOpLogForm serverParamPanel;
        private WaitVerifyUi.WaitVerifyForm waitVerifyPanel;
        private UserPowerManagement.UserPowerForm userPowerPanel;
        private DouInfoDashboard.DouInfoForm douInfoPanel;
        private GameLobby.GameRoomPanel gameRoomPanel;
        private object selectedSubItem;
        private object components;

        public ChatForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs a)
        {
            base.OnLoad(a);
        }


        /// <summary>
        /// Only a left-button release changes the selected command. Other buttons leave the current
        /// page as it is.
        /// </summary>
        void OnChatListBoxMouseUp(Object a, MouseEventArgs b)
        {
            if (b.Button == MouseButtons.Left)
            {
                SetSelectedSubItem(chatListBox.SelectSubItem);
            }
        }


        /// <summary>
        /// This returns null when nothing is selected.
        /// </summary>
        public CCWin.SkinControl.ChatListSubItem GetSelectedSubItem()
        {
            return (CCWin.SkinControl.ChatListSubItem)selectedSubItem;
        }

        public  void SetSelectedSubItem(CCWin.SkinControl.ChatListSubItem a)
        {
            // Every exception inside is caught and dropped. A failure midway leaves the panels
            // partly hidden and shows no message.
            try
            {
                // Picking the same item again returns before anything is hidden. The permission
                // checks and their message boxes therefore do not repeat.
                if (selectedSubItem == a) return;
                selectedSubItem = a;
                // Every page is hidden first so that at most one shows. A denied or unknown
                // command leaves the content area empty.
                SetControlVisible(deletePanel, false);
                SetControlVisible(cancelTalkLimitPanel, false);
                SetControlVisible(personalInfoPanel, false);
                SetControlVisible(cancelAdminPanel, false);
                SetControlVisible(muteTalkPanel, false);
                SetControlVisible(setAdminPanel, false);
                SetControlVisible(stopRecordPanel, false);
                SetControlVisible(shutdownPanel, false);
                SetControlVisible(restartServerPanel, false);
                SetControlVisible(factoryResetPanel, false);
                SetControlVisible(serverParamPanel, false);
                SetControlVisible(waitVerifyPanel, false);
                SetControlVisible(userPowerPanel, false);
                SetControlVisible(douInfoPanel, false);
                SetControlVisible(gameRoomPanel, false);
                if (selectedSubItem == null) return;
                int b;
                string c;
                object m = GetSubItemDisplayName(selectedSubItem);
                c = (string)m;
                if (m == null) return;
                // The map is built once and shared. Its keys must equal the designer's DisplayName
                // strings exactly, or the command falls through to the empty page.
                if (ProtocolIndex.fb == null)
                {
                    ProtocolIndex.fb = new Dictionary<string, int>(13) { { "服务器参数", 0 }, { "恢复出厂设置", 1 }, { "停止远程录制", 2 }, { "重启服务器", 3 }, { "关机", 4 }, { "删除", 5 }, { "对讲", 6 }, { "设置管理员", 7 }, { "取消管理员", 8 }, { "禁止发言", 9 }, { "解除禁言", 10 }, { "限制发言", 11 }, { "取消发言限制", 12 }, { waitVerifyPanel.Name, 13 }, { userPowerPanel.Name, 14 }, { douInfoPanel.Name, 15 }, { gameRoomPanel.Name, 16 } };
                }
                //判断是我们的什么按钮，然后对应执行相关的事件
                if (ProtocolIndex.fb.TryGetValue(c, out b))
                {
                    switch (b)
                    {
                        case 0:
                            SetControlVisible(serverParamPanel, true);
                            break;
                        case 1:
                            SetControlVisible(factoryResetPanel, true);
                            break;
                        case 2:
                            // Stopping recording needs a MemberVip value of 13 or more. With no
                            // user, or a lower level, only the message appears.
                            if (GetSessionUser(GetCurrentSession()) != null && (int)GetUserMemberVip(GetSessionUser(GetCurrentSession())) >= 13)
                            {
                                SetControlVisible(stopRecordPanel, true);
                            }
                            else
                            {
                                ShowMessage(Resources3.StringTable.GetString(144750));
                            }
                            return;
                        case 3:
                            // Restarting passes two gates. The level must be at least 8, and then
                            // the user must be Admin or have IsNoSendText set.
                            if (GetSessionUser(GetCurrentSession()) == null || (int)GetUserMemberVip(GetSessionUser(GetCurrentSession())) < 8)
                            {
                                ShowMessage(Resources3.StringTable.GetString(144750));
                                return;
                            }
                            if (GetUserMemberVip(GetSessionUser(GetCurrentSession())) == VeldeLia.MemberVIP.Admin || IsUserNoSendText(GetSessionUser(GetCurrentSession())))
                            {
                                SetControlVisible(restartServerPanel, true);
                            }
                            else
                            {
                                ShowMessage(Resources3.StringTable.GetString(144750));
                            }
                            break;
                        case 4:
                            SetControlVisible(shutdownPanel, true);
                            break;
                        case 5:
                            // A missing account info triggers a request, but the panel shows at
                            // once without waiting for the reply.
                            if (GetSessionAccountInfo(GetCurrentSession()) == null)
                            {
                                RefreshSession(GetCurrentSession());
                            }
                            SetControlVisible(deletePanel, true);
                            break;
                        case 6:
                            ShowMessage(Resources3.StringTable.GetString(144766));
                            return;
                        case 7:
                            // A missing system config removes the cached entry before the panel
                            // shows.
                            if (GetSessionContext(GetCurrentSession()) == null)
                            {
                                ResetSession(GetCurrentSession());
                            }
                            SetControlVisible(setAdminPanel, true);
                            break;
                        case 8:
                            SetControlVisible(cancelAdminPanel, true);
                            break;
                        case 9:
                            SetControlVisible(muteTalkPanel, true);
                            break;
                        case 10:
                            // The personal info panel updates its account state before it is made
                            // visible.
                            CloseEngine(personalInfoPanel);
                            SetControlVisible(personalInfoPanel, true);
                            break;
                        case 11:
                            // This command opens a separate form instead of a panel, and no field
                            // keeps it. When PasswordMD5 is null or empty, the user name on it is
                            // hidden.
                            UserAccount.ChangePasswordForm n = new UserAccount.ChangePasswordForm((ESPlus.Rapid.IRapidPassiveEngine)GetSessionEngine(GetCurrentSession()));
                            if (IsNullOrEmptyString(GetTbUserPasswordMd5(GetSessionTbUser(GetCurrentSession()))))
                            {
                                SetPassiveEngineState(n, false);
                            }
                            ShowControl(n);
                            break;
                        case 12:
                            SetControlVisible(cancelTalkLimitPanel, true);
                            break;
                        case 13:
                            SetControlVisible(waitVerifyPanel, true);
                            break;
                        case 14:
                            SetControlVisible(userPowerPanel, true);
                            break;
                        case 15:
                            SetControlVisible(douInfoPanel, true);
                            break;
                        case 16:
                            // The game panel loads the account's game info (586) before it shows.
                            gameRoomPanel.LoadGameInfo();
                            SetControlVisible(gameRoomPanel, true);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // An unknown display name leaves every page hidden.
                    return;
                }

            }
            catch (Exception) { }
        }
    }
}
