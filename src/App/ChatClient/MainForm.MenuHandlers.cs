using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace App.ChatClient
{
    internal partial class MainForm : Forms2.SkinFormBase, ESPlus.Application.CustomizeInfo.IIntegratedCustomizeHandler, ESPlus.Application.CustomizeInfo.ICustomizeHandler, Chat.Forms.IChatFormManager, Events2.IHeadImageProvider, ZenroNex.IHeadImageGetter
    {
        public System.Drawing.Image GetHeadImage(ZenroNex.IUser user)
        {
            // The double cast throws InvalidCastException when the user is not a TBUser.
            return (System.Drawing.Image)ReadServiceValue((VeldeLia.TBUser)(object)user);
        }
        
        public System.Collections.Generic.List<CCWin.SkinControl.ChatListSubItem> SearchChatListSubItem(string text)
        {
            return null;
        }
        
        private void OnMenuButtonClick(object sender, CCWin.SkinControl.SysButtonEventArgs e)
        {
            // The drop-down opens 16 pixels below the system button's location.
            ShowDropDown(hotkeyRegistry, this, GetButtonLocation(GetSysButton(e)).X, GetButtonLocation(GetSysButton(e)).Y + 16);
        }
        
        private void ShowAboutMessage(object sender, System.EventArgs e)
        {
            ShowDialog4(false, Resources3.StringTable.GetString(17522), GetCurrentUserState().ToString(), string.Empty);
        }
        
        private void OpenProfileDialog(object sender, System.EventArgs e)
        {
            ChatWindowUi.ChatMainForm form = new ChatWindowUi.ChatMainForm(this);
            ShowControl2(form);
        }
        
        private void OnPlaceholderClick2(object sender, System.EventArgs e)
        {
        }
        
        private void OpenHelpDialog(object sender, System.EventArgs e)
        {
            SystemSettingsUi.SystemSettingsForm form = new SystemSettingsUi.SystemSettingsForm();
            ShowControl2(form);
        }
        
        private void OnLoadForm(object sender, System.EventArgs e)
        {
            // The exit item marks the handler so that closing leaves the room (OnClosing).
            ((RoomCommands.RoomCommandHandler)GetCurrentEngine()).IsForbidden = true;
            CloseForm2(this);
        }
        
        private void OpenSettingsDialog(object sender, System.EventArgs e)
        {
            RoomSelection.RoomSelectForm form = new RoomSelection.RoomSelectForm();
            // The modal form is disposed whether ShowDialogForm returns or throws.
            try
            {
                ShowDialogForm(form);
            }
            finally
            {
                if (form != null)
                {
                    DisposeObject(form);
                }
            }
        }
        
        /// <summary>
        /// This runs before the menu opens and never sets Cancel, so the menu always shows. Item
        /// states are rebuilt from the current engine each time.
        /// </summary>
        private void RefreshUserPowerButtons(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetMenuItemChecked(backupSchedule, IsExpanded());
            // The session id is checked first, so GetCurrentRoom is only reached with a non-null
            // id. The item stays disabled until a room is joined.
            if (GetEngineSessionId(GetCurrentEngine()) != null && GetCurrentRoom(GetEngineSessionId(GetCurrentEngine())) != null)
            {
                SetItemEnabled(profileCache, true);
            }
            else
            {
                SetItemEnabled(profileCache, false);
            }
            
            // A null power object disables every permission-gated item below.
            VeldeLia.UserPowerInfo power = (VeldeLia.UserPowerInfo)GetMainWindowContext(GetCurrentEngine());
            if (power != null && HasPower(power, VeldeLia.UserPower.Recharge))
            {
                SetItemEnabled(adminButton, true);
            }
            else
            {
                SetItemEnabled(adminButton, false);
            }
            
            // Manager rights enable these three items together and never separately.
            if (power != null && IsManagerUser(power))
            {
                SetItemEnabled(encodingProfile, true);
                SetItemEnabled(vipButton, true);
                SetItemEnabled(audioDevice, true);
            }
            else
            {
                SetItemEnabled(encodingProfile, false);
                SetItemEnabled(vipButton, false);
                SetItemEnabled(audioDevice, false);
            }
        }
        
        private bool IsExpanded()
        {
            return isCompactLayout;
        }
        
        private void SetExpanded(bool value)
        {
            isCompactLayout = value;
            LayoutControls();
            // This call gets the inverse of the expanded flag, so it is true only while the panel
            // is collapsed.
            SetAutoReply(GetSystemSettingsInstance(), !isCompactLayout);
        }
        
        private void ToggleExpandPanel(object sender, System.EventArgs e)
        {
            // The flag is flipped before it is read, so the check below sees the new state.
            // Expanding adds 120 pixels and collapsing removes the same 120, so toggling twice
            // restores the original width.
            SetExpanded(!IsExpanded());
            if (isCompactLayout)
            {
                SetControlWidth(this, GetControlWidth2(this) + 120);
            }
            else
            {
                SetControlWidth(this, GetControlWidth2(this) - 120);
            }
        }
        
        private void ShowUserInfoMenu(object sender, System.EventArgs e)
        {
            // With no current room this returns without any message.
            if (GetCurrentRoom(GetEngineSessionId(GetCurrentEngine())) == null)
            {
                return;
            }
            UserInfoUi.RoomUserInfoForm form = new UserInfoUi.RoomUserInfoForm();
            // The room user's nick is appended to the form's existing title.
            SetControlText(form, ConcatThree(GetControlText(form), Resources3.StringTable.GetString(35398), GetRoomUserNick(GetCurrentRoom(GetEngineSessionId(GetCurrentEngine())))));
            ShowControl2(form);
        }
        
        private void OpenAccountDialog(object sender, System.EventArgs e)
        {
            RoomSelection.RoomSelectForm form = new RoomSelection.RoomSelectForm();
            try
            {
                ShowDialogForm(form);
            }
            finally
            {
                if (form != null)
                {
                    DisposeObject(form);
                }
            }
        }
        
        private void OpenPaymentDialog(object sender, System.EventArgs e)
        {
            // The permission is checked again here, so the recharge form only opens for users with
            // Recharge power, whatever state the menu item is in.
            if (GetMainWindowContext(GetCurrentEngine()) == null || !HasPower(GetMainWindowContext(GetCurrentEngine()), VeldeLia.UserPower.Recharge))
            {
                ShowMessage(Resources3.StringTable.GetString(35406));
                return;
            }
            RechargeClient.RechargeForm form = new RechargeClient.RechargeForm();
            try
            {
                ShowDialogForm(form);
            }
            finally
            {
                if (form != null)
                {
                    DisposeObject(form);
                }
            }
        }
        
        private void OpenBalanceDialog(object sender, System.EventArgs e)
        {
            // The balance dialog requires manager rights and shares its refusal message with the
            // admin dialog.
            if (GetMainWindowContext(GetCurrentEngine()) == null || !IsManagerUser(GetMainWindowContext(GetCurrentEngine())))
            {
                ShowMessage(Resources3.StringTable.GetString(35426));
                return;
            }
            RoomGroups.RoomGroupForm form = new RoomGroups.RoomGroupForm();
            try
            {
                ShowDialogForm(form);
            }
            finally
            {
                if (form != null)
                {
                    DisposeObject(form);
                }
            }
        }
        
        private void OpenFeedbackDialog(object sender, System.EventArgs e)
        {
            Profiles.ProfileDialog form = new Profiles.ProfileDialog();
            try
            {
                ShowDialogForm(form);
            }
            finally
            {
                if (form != null)
                {
                    DisposeObject(form);
                }
            }
        }
        
        private void OpenAboutDialog(object sender, System.EventArgs e)
        {
            CertificateEntry.CertificateEntryForm form = new CertificateEntry.CertificateEntryForm();
            try
            {
                ShowDialogForm(form);
            }
            finally
            {
                if (form != null)
                {
                    DisposeObject(form);
                }
            }
        }
        
        private void OnHistoryClick(object sender, System.EventArgs e)
        {
            ShowListWindow(vaultKey, new UserWhiteListView.UserWhiteListControl());
        }
        
        private void OnNoticeClick(object sender, System.EventArgs e)
        {
            ShowListWindow(fontSettings, new BlackListUi.BlackListControl());
        }
        
        private void OnFriendClick(object sender, System.EventArgs e)
        {
            ShowListWindow(colorScheme, new HelperLibrary.UserAlarmListControl());
        }
        
        /// <summary>
        /// The white, black and flagged-buyer lists are plain UserControls, not content panels; each
        /// opens in a window of its own, titled with its menu item's text.
        /// </summary>
        private void ShowListWindow(ToolStripItem item, Control list)
        {
            Forms2.SkinFormBase window = new Forms2.SkinFormBase();
            window.Text = item.Text;
            window.ClientSize = list.Size;
            list.Dock = DockStyle.Fill;
            window.Controls.Add(list);
            ShowControl2(window);
        }
        
        private void OpenAdminDialog(object sender, System.EventArgs e)
        {
            // This needs Admin power rather than manager rights. The form is shown through
            // ShowControl2 and is not disposed here.
            if (GetMainWindowContext(GetCurrentEngine()) == null || !HasPower(GetMainWindowContext(GetCurrentEngine()), VeldeLia.UserPower.Admin))
            {
                ShowMessage(Resources3.StringTable.GetString(35426));
                return;
            }
            TaskStatistics.TaskStatisticsForm form = new TaskStatistics.TaskStatisticsForm();
            ShowControl2(form);
        }
        
        protected override void Dispose(bool disposing)
        {
            // The chat service is only released on explicit disposal, not from the finalizer path.
            // Base disposal runs last.
            if (disposing && chatService != null)
            {
                DisposeObject(chatService);
            }
            base.Dispose(disposing);
        }
    }
}
