using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ESPlus.Application.Basic;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Rapid;
using ESPlus.Serialization;
using RoomCommands;
using SessionStore;
using VeldeLia;
using Xunit;
using static Program.Tests.Ui;

namespace Program.Tests
{
    /// <summary>
    /// The engine of the account tests: the recording engine, which also answers a logon with Logon
    /// (without it the engine cannot reach a server and throws) and keeps each user it logs on.
    /// </summary>
    internal class AccountEngine : RecordingEngine, IRapidPassiveEngine
    {
        internal readonly List<string> LogonUsers = new List<string>();
        internal Func<string, string, LogonResponse> Logon;

        internal AccountEngine(string userID) : base(userID)
        {
        }

        public new LogonResponse Initialize(string userName, string password, string serverIP, int serverPort, ICustomizeHandler customizeHandler)
        {
            this.LogonUsers.Add(userName);
            if (this.Logon == null)
            {
                throw new IOException("no server");
            }
            return this.Logon(userName, password);
        }
    }

    /// <summary>
    /// The account jobs of the client, each through its real
    /// form or panel joined to the real RoomCommandHandler, behind the logon. The local settings file
    /// is set aside for each test and put back afterwards.
    /// </summary>
    [Collection("client")]
    public class AccountJobTests : IDisposable
    {
        private static readonly string SettingsFile = Path.Combine(SystemSettings.SystemSettingsDir, "SystemSettings.xml");
        private readonly byte[] savedSettings;
        private readonly AccountEngine engine;
        private readonly RoomCommandHandler handler;

        public AccountJobTests()
        {
            this.savedSettings = File.Exists(SettingsFile) ? File.ReadAllBytes(SettingsFile) : null;
            File.Delete(SettingsFile);
            ReloadSettings();
            this.engine = new AccountEngine("u1");
            this.engine.Reply(ChatEvent.QueryUser, new TBUser { UserID = "u1", Name = "one", PasswordMD5 = "old" });
            this.handler = LogOn(this.engine);
        }

        public void Dispose()
        {
            DropHandler();
            File.Delete(SettingsFile);
            if (this.savedSettings != null)
            {
                File.WriteAllBytes(SettingsFile, this.savedSettings);
            }
            ReloadSettings();
        }

        /// <summary>Drops the settings in memory, so the next use reads the file as at the start.</summary>
        private static void ReloadSettings()
        {
            SetStatic(typeof(SystemSettings), "singleton", null);
        }

        // The login-type dialog, shown modally as the start shows it: a picture stores its type
        // and closes the dialog with OK; the remember box is stored as it is ticked.
        [Fact]
        public void LoginTypeChoiceIsStoredAndClosesTheDialog()
        {
            using (Login.Forms.LoginForm form = new Login.Forms.LoginForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                modals.Answer = f =>
                {
                    Get<CheckBox>(f, "chkRememberLoginType").Checked = true;
                    Click(f, "picQtLogin_Click");
                    return f.DialogResult;
                };
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            Assert.Equal(LoginType.LoginQT, SystemSettings.Singleton.LoginType);
            Assert.True(SystemSettings.Singleton.IsRemberLoginType);
        }

        private LoginPanel.LoginForm ShowLogin()
        {
            LoginPanel.LoginForm form = new LoginPanel.LoginForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        // A logon the server accepts closes the login window with OK and only then stores the
        // user, the password and both boxes in the settings file.
        [Fact]
        public void SuccessfulLogonClosesTheWindowAndSavesTheSettings()
        {
            this.engine.Logon = (user, pwd) => new LogonResponse(LogonResult.Succeed, null);
            using (LoginPanel.LoginForm form = this.ShowLogin())
            {
                SetText(form, "skinTextBoxUserID", "u1");
                SetText(form, "skinTextBoxPwd", "secret");
                Get<CheckBox>(form, "checkBoxAutoLogin").Checked = true;
                Get<Button>(form, "skinButtonLogin").PerformClick();
                Assert.Equal(new[] { "u1" }, this.engine.LogonUsers);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            ReloadSettings();
            Assert.Equal("u1", SystemSettings.Singleton.LastLoginUserID);
            Assert.Equal("secret", SystemSettings.Singleton.LastLoginPwdMD5);
            Assert.True(SystemSettings.Singleton.RememberPwd);
            Assert.True(SystemSettings.Singleton.AutoLogin);
        }

        // A refused logon (the server says failed, or no server answers at either address)
        // keeps the login window open and stores nothing.
        [Fact]
        public void RefusedLogonKeepsTheWindowOpenAndSavesNothing()
        {
            using (LoginPanel.LoginForm form = this.ShowLogin())
            using (ModalWatcher modals = new ModalWatcher())
            {
                SetText(form, "skinTextBoxUserID", "u1");
                SetText(form, "skinTextBoxPwd", "wrong");
                this.engine.Logon = (user, pwd) => new LogonResponse(LogonResult.Failed, "bad password");
                Get<Button>(form, "skinButtonLogin").PerformClick();
                Assert.Equal(new[] { "bad password" }, modals.Messages);
                this.engine.Logon = null;
                Get<Button>(form, "skinButtonLogin").PerformClick();
                Assert.Equal(new[] { "u1", "u1", "u1" }, this.engine.LogonUsers);
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(form.Visible);
                Assert.True(Get<Button>(form, "skinButtonLogin").Enabled);
            }
            Assert.False(File.Exists(SettingsFile));
        }

        // With auto-login stored, the login window fills in the stored user and password and
        // logs on by itself as it loads.
        [Fact]
        public void AutoLoginLogsOnWithTheStoredUserAsTheWindowLoads()
        {
            SystemSettings.Singleton.LastLoginUserID = "u1";
            SystemSettings.Singleton.LastLoginPwdMD5 = "secret";
            SystemSettings.Singleton.RememberPwd = true;
            SystemSettings.Singleton.AutoLogin = true;
            SystemSettings.Singleton.Save();
            ReloadSettings();
            string password = null;
            this.engine.Logon = (user, pwd) =>
            {
                password = pwd;
                return new LogonResponse(LogonResult.Succeed, null);
            };
            using (LoginPanel.LoginForm form = this.ShowLogin())
            {
                Assert.Equal(new[] { "u1" }, this.engine.LogonUsers);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("secret", Get<CCWin.SkinControl.SkinTextBox>(form, "skinTextBoxPwd").SkinTxt.Text);
            }
        }

        // Auto-login needs the remembered password: ticking auto-login ticks remember, untick
        // remember unticks auto-login, and a logon without remember keeps no password.
        [Fact]
        public void RememberPasswordAndAutoLoginGoTogether()
        {
            this.engine.Logon = (user, pwd) => new LogonResponse(LogonResult.Succeed, null);
            using (LoginPanel.LoginForm form = this.ShowLogin())
            {
                CheckBox remember = Get<CheckBox>(form, "skinCheckBoxRemberPwd");
                CheckBox auto = Get<CheckBox>(form, "checkBoxAutoLogin");
                auto.Checked = true;
                Assert.True(remember.Checked);
                remember.Checked = false;
                Assert.False(auto.Checked);
                SetText(form, "skinTextBoxUserID", "u1");
                SetText(form, "skinTextBoxPwd", "secret");
                Get<Button>(form, "skinButtonLogin").PerformClick();
            }
            ReloadSettings();
            Assert.Equal("u1", SystemSettings.Singleton.LastLoginUserID);
            Assert.False(SystemSettings.Singleton.RememberPwd);
            Assert.True(string.IsNullOrEmpty(SystemSettings.Singleton.LastLoginPwdMD5));
        }
        // Forgot password: the login window's link opens the security-question dialog; the
        // query asks for the question of the account typed in and selects it; a new password with
        // the question and answer goes out as 553 and closes the dialog with OK.
        [Fact]
        public void ForgotPasswordShowsTheQuestionAndSetsTheNewPassword()
        {
            using (LoginPanel.LoginForm login = this.ShowLogin())
            using (ModalWatcher modals = new ModalWatcher())
            {
                Click(login, "labelForgotPwd_Click");
                Assert.IsType<PasswordProtection.PasswordProtectForm>(Assert.Single(modals.Dialogs));
            }
            using (PasswordProtection.PasswordProtectForm form = new PasswordProtection.PasswordProtectForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                ComboBox question = Get<ComboBox>(form, "comboBoxQuestion");
                string asked = (string)question.Items[2];
                this.engine.Reply(554, new UserPwdProtect { UserID = "u100", Question = asked });
                SetText(form, "textBoxUserId", "u100");
                Get<Button>(form, "buttonQuery").PerformClick();
                Assert.Equal("u100", Encoding.UTF8.GetString(this.engine.QueryBodies.FindLast(q => q.Type == 554)?.Body ?? new byte[0]));
                Assert.Equal(asked, question.SelectedItem);
                SetText(form, "textBoxPassword", "new");
                SetText(form, "textBoxConfirmPassword", "new");
                SetText(form, "textBoxAnswer", "blue");
                this.engine.Replies[553] = BitConverter.GetBytes((int)ChangePasswordResult.Succeed);
                Get<Button>(form, "buttonOk").PerformClick();
                ChangePwdProtectContract sent = this.engine.LastQuery<ChangePwdProtectContract>(553);
                Assert.Equal(new[] { "u100", "new", asked, "blue" }, new[] { sent.UserID, sent.NewPasswordMD5, sent.Question, sent.Answer });
                Assert.Equal(new[] { "S11378" }, modals.Messages);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        // The dialog refuses unequal passwords and a missing question without asking the server,
        // and stays open with the server's refusal (wrong answer, unknown account).
        [Fact]
        public void ForgotPasswordRefusalsKeepTheDialogOpen()
        {
            using (PasswordProtection.PasswordProtectForm form = new PasswordProtection.PasswordProtectForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                Button ok = Get<Button>(form, "buttonOk");
                SetText(form, "textBoxUserId", "u1");
                SetText(form, "textBoxPassword", "new");
                SetText(form, "textBoxConfirmPassword", "other");
                ok.PerformClick();
                SetText(form, "textBoxConfirmPassword", "new");
                ok.PerformClick();
                Assert.Empty(this.engine.QueryBodies);
                Get<ComboBox>(form, "comboBoxQuestion").SelectedIndex = 1;
                this.engine.Replies[553] = BitConverter.GetBytes((int)ChangePasswordResult.PwdProtectError);
                ok.PerformClick();
                this.engine.Replies[553] = BitConverter.GetBytes((int)ChangePasswordResult.UserNotExist);
                ok.PerformClick();
                Assert.Equal(new[] { "S11320", "S11976", "S12008", "S11362" }, modals.Messages);
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(form.Visible);
                Assert.Equal("old", this.handler.GetCurrentUser().PasswordMD5);
            }
        }

        // The start opens the main window for the user the login let in; shown, it sends 280
        // with the product, that user and the running version; a 280 answer without releases
        // shows nothing, one with a release opens the update window offering the new version.
        [Fact]
        public void VersionCheckIsSentAndANewReleaseIsOffered()
        {
            this.engine.Logon = (user, pwd) => new LogonResponse(LogonResult.Succeed, null);
            this.handler.ComplexCustomizer = new ComplexCustomizeHandler();
            LoginPanel.LoginForm login = this.ShowLogin();
            SetText(login, "skinTextBoxUserID", "u1");
            SetText(login, "skinTextBoxPwd", "secret");
            Get<Button>(login, "skinButtonLogin").PerformClick();
            // The status menu's tags are hidden strings, no numbers under the stand-in table: the
            // status button holds the online number as its menu would.
            Get<Control>(login, "skinButtonState").Tag = ((int)CCWin.SkinControl.ChatListSubItem.UserStatus.Online).ToString();
            using (login)
            using (App.ChatClient.MainForm main = ChatClientLauncher.StartupHost.OpenMainForm(this.engine, login, this.handler))
            using (ModalWatcher modals = new ModalWatcher())
            {
                // The recording engine has no file, basic or group channel for Initialize to hook,
                // so the window is marked ready as the real engine would leave it.
                Set(main, "isReady", true);
                main.Show();
                Application.DoEvents();
                CheckProductVersionPacket check = this.engine.Last<CheckProductVersionPacket>(280);
                Assert.Equal(new object[] { 2, "u1" }, new object[] { check.PID, check.UserID });
                Assert.Equal(ChatClientLauncher.StartupHost.GetExecutableVersion().ToString(), check.Version);
                bool offered = false;
                VeldeLia.Updater.UpdateHState state = VeldeLia.Updater.UpdateHState.LastVersion;
                modals.Answer = f =>
                {
                    AppUpdater.UpdateForm update = (AppUpdater.UpdateForm)f;
                    offered = update.panelNewVersion.Visible && update.btnUpdate.Visible;
                    state = update.UpdateState;
                    Click(update, "btnCancel_Click");
                    return DialogResult.Cancel;
                };
                this.handler.ComplexCustomizer.HandleInformation("server", 280, CompactPropertySerializer.Default.Serialize(new List<ProductrRlease>()));
                Assert.Empty(modals.Dialogs);
                List<ProductrRlease> releases = new List<ProductrRlease> { new ProductrRlease { PID = 2, Version = "9.9.9.9", Whatnew = "fixes", State = 0, PackageURL = "http://localhost/p.zip", PackageType = "zip" } };
                this.handler.ComplexCustomizer.HandleInformation("server", 280, CompactPropertySerializer.Default.Serialize(releases));
                Assert.Single(modals.Dialogs);
                Assert.Equal(VeldeLia.Updater.UpdateHState.HasNewVersion, state);
                Assert.True(offered);
            }
        }

        // With no personal info on record the page opens for editing; save sends the five
        // boxes as 29; the server's 30 shows the stored info read-only. 30: the edit link beside
        // the name opens the profile editor on the current user.
        [Fact]
        public void PersonalInfoIsEnteredSavedAndShown()
        {
            using (PersonalInfoUi.PersonalInfoWorkSpace page = new PersonalInfoUi.PersonalInfoWorkSpace())
            using (Host(page))
            using (ModalWatcher modals = new ModalWatcher())
            {
                Control edit = Get<Control>(page, "editPanel");
                Control info = Get<Control>(page, "infoPanel");
                Assert.True(edit.Visible);
                Assert.False(info.Visible);
                SetText(page, "phoneTextBox", "123");
                SetText(page, "qqTextBox", "456");
                SetText(page, "aliPayAccountTextBox", "a@b");
                SetText(page, "aliPayUserNameTextBox", "Ann");
                SetText(page, "addressTextBox", "Street 1");
                Click(page, "OnSaveButtonClick");
                PersonalInfo sent = this.engine.Last<PersonalInfo>(29);
                Assert.Equal(new[] { "123", "456", "a@b", "Ann", "Street 1" }, new[] { sent.PhoneNum, sent.QQ, sent.AliPayAccount, sent.AliPayUserName, sent.Addr });
                this.handler.Push(30, new PersonalInfo { UserID = "u1", PhoneNum = "123", QQ = "456", AliPayAccount = "a@b", AliPayUserName = "Ann", Addr = "Street 1" });
                Assert.False(edit.Visible);
                Assert.True(info.Visible);
                Assert.Equal(new[] { "u1", "one", "123", "456", "a@b", "Ann" }, new[] { "userIdValueLabel", "userNameLabel", "phoneValueLabel", "qqValueLabel", "aliPayAccountValueLabel", "aliPayUserNameValueLabel" }.Select(n => Get<Control>(page, n).Text));
                LinkLabel link = Get<LinkLabel>(page, "editUserInfoLinkLabel");
                Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                Form editor = Assert.IsType<App.UserProfile.UserInfoForm>(Assert.Single(modals.Dialogs));
                Assert.Equal("one", Get<CCWin.SkinControl.SkinTextBox>(editor, "nameTextBox").SkinTxt.Text);
            }
        }

        // Save names the first empty box and sends nothing; the server's 29 text is shown.
        [Fact]
        public void PersonalInfoSaveRefusesEmptyBoxes()
        {
            using (PersonalInfoUi.PersonalInfoWorkSpace page = new PersonalInfoUi.PersonalInfoWorkSpace())
            using (Host(page))
            using (ModalWatcher modals = new ModalWatcher())
            {
                Click(page, "OnSaveButtonClick");
                SetText(page, "phoneTextBox", "123");
                SetText(page, "qqTextBox", "456");
                SetText(page, "aliPayAccountTextBox", "a@b");
                SetText(page, "aliPayUserNameTextBox", "Ann");
                Click(page, "OnSaveButtonClick");
                Assert.Null(this.engine.Last<PersonalInfo>(29));
                this.handler.DispatchPacket("server", 29, Encoding.UTF8.GetBytes("saved"));
                Assert.Equal(new[] { "S147082", "S147204", "saved" }, modals.Messages);
            }
        }

        // The security question: the page offers the change dialog when a question is set and
        // the recovery dialog when none is; the change sends old and new question and answer as
        // 555 and the server's 555 text closes the dialog.
        [Fact]
        public void SecurityQuestionIsChangedThroughThePersonalPage()
        {
            this.handler.SetPersonalInfo(new PersonalInfo { UserID = "u1" });
            using (PersonalInfoUi.PersonalInfoWorkSpace page = new PersonalInfoUi.PersonalInfoWorkSpace())
            using (Host(page))
            {
                page.UpdateAccountState();
                Assert.True(Get<Control>(page, "passwordRecoveryButton").Visible);
                Assert.False(Get<Control>(page, "passwordProtectButton").Visible);
                this.engine.Reply(554, new UserPwdProtect { UserID = "u1", Question = "S12068" });
                page.UpdateAccountState();
                Assert.False(Get<Control>(page, "passwordRecoveryButton").Visible);
                Assert.True(Get<Control>(page, "passwordProtectButton").Visible);
            }
            using (PasswordProtectForms.PasswordProtectForm form = new PasswordProtectForms.PasswordProtectForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                Assert.Equal("S12068", Get<ComboBox>(form, "comboBox1").SelectedItem);
                SetText(form, "textBox1", "blue");
                Get<ComboBox>(form, "comboBox2").SelectedIndex = 0;
                Click(form, "onButton1Clicked");
                Assert.Null(this.engine.Last<ModifyUserPwdProtect>(555));
                SetText(form, "textBox2", "red");
                Click(form, "onButton1Clicked");
                ModifyUserPwdProtect sent = this.engine.Last<ModifyUserPwdProtect>(555);
                Assert.Equal(new[] { "S12068", "blue", (string)Get<ComboBox>(form, "comboBox2").Items[0], "red" }, new[] { sent.OldQuestion, sent.OldAnswer, sent.NewQuestion, sent.NewAnswer });
                Assert.False(Get<Button>(form, "button1").Enabled);
                this.handler.DispatchPacket("server", 555, Encoding.UTF8.GetBytes("changed"));
                Assert.Equal(new[] { "S18334", "changed" }, modals.Messages);
                Assert.False(form.Visible);
            }
        }

        // The overview shows the user and the account the server holds: the total is money
        // plus frozen plus occupied capital.
        [Fact]
        public void AccountOverviewShowsTheUsersAccount()
        {
            this.engine.Reply(31, new AccountInfo { UserID = "u1", AmountOfMoney = 100m, FrozenCapital = 20m, OccupiedCapital = 5m, FabuPoint = 7 });
            using (AccountSnapshots.AccountSnapshotWorkspace page = new AccountSnapshots.AccountSnapshotWorkspace())
            {
                Assert.Equal(new[] { "one", "u1", "7", "125", "25", "100" }, new[] { "userDisplayName", "accountTierName", "invoiceCountText", "averageBalance", "feeAmount", "balanceText" }.Select(n => Get<Control>(page, n).Text));
            }
        }

        // Refresh asks 31 for the current user; a pushed account of another user leaves the
        // overview as it is, the user's own one is shown.
        [Fact]
        public void AccountOverviewRefreshShowsOnlyTheOwnAccount()
        {
            this.handler.AccountInfo = new AccountInfo { UserID = "u1", AmountOfMoney = 1m };
            using (AccountSnapshots.AccountSnapshotWorkspace page = new AccountSnapshots.AccountSnapshotWorkspace())
            {
                Click(page, "OnSessionRefreshed");
                Assert.Equal("u1", Encoding.UTF8.GetString(this.engine.SentMessages.FindLast(m => m.Type == 31).Body));
                this.handler.Push(31, new AccountInfo { UserID = "u2", AmountOfMoney = 50m });
                Assert.Equal("1", Get<Control>(page, "balanceText").Text);
                this.handler.Push(31, new AccountInfo { UserID = "u1", AmountOfMoney = 60m });
                Assert.Equal("60", Get<Control>(page, "balanceText").Text);
            }
        }

        // The new password goes to the server as 38 for the account typed in; on success the
        // dialog closes with OK and the current user keeps the new password.
        [Fact]
        public void PasswordIsChanged()
        {
            using (UserAccount.ChangePasswordForm form = new UserAccount.ChangePasswordForm(this.engine))
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                SetText(form, "userNameBox", " u1 ");
                SetText(form, "newPasswordBox", "new");
                SetText(form, "confirmPasswordBox", "new");
                this.engine.Replies[38] = BitConverter.GetBytes((int)ChangePasswordResult.Succeed);
                Get<Button>(form, "okButton").PerformClick();
                ChangePasswordContract sent = this.engine.LastQuery<ChangePasswordContract>(38);
                Assert.Equal(new[] { "u1", "new" }, new[] { sent.UserID, sent.NewPasswordMD5 });
                Assert.Equal(new[] { "S11378" }, modals.Messages);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("new", this.handler.GetCurrentUser().PasswordMD5);
            }
        }

        // Unequal passwords are refused without a query; the server's refusals and a missing
        // answer keep the dialog open and the old password.
        [Fact]
        public void PasswordChangeRefusalsKeepTheDialogOpen()
        {
            using (UserAccount.ChangePasswordForm form = new UserAccount.ChangePasswordForm(this.engine))
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                Button ok = Get<Button>(form, "okButton");
                SetText(form, "userNameBox", "u1");
                SetText(form, "newPasswordBox", "new");
                SetText(form, "confirmPasswordBox", "other");
                ok.PerformClick();
                Assert.Empty(this.engine.QueryBodies);
                SetText(form, "confirmPasswordBox", "new");
                this.engine.Replies[38] = BitConverter.GetBytes((int)ChangePasswordResult.OldPasswordWrong);
                ok.PerformClick();
                this.engine.Replies[38] = BitConverter.GetBytes((int)ChangePasswordResult.UserNotExist);
                ok.PerformClick();
                this.engine.Replies.Remove(38);
                ok.PerformClick();
                Assert.Equal(4, modals.Messages.Count);
                Assert.Equal(new[] { "S11320", "S11344", "S11362" }, modals.Messages.Take(3));
                Assert.StartsWith("S11396", modals.Messages[3]);
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("old", this.handler.GetCurrentUser().PasswordMD5);
            }
        }

        // Points are the whole amount-over-rate times ten; recharge asks 525 for the user, the
        // points and the current room, and shows the server's answer.
        [Fact]
        public void RechargeSendsThePointsForTheCurrentRoom()
        {
            this.handler.SetRoom(new Room { RoomID = "r1" });
            this.engine.Replies[525] = Encoding.UTF8.GetBytes("done");
            using (RechargeClient.RechargeForm form = new RechargeClient.RechargeForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                SetText(form, "amountTextBox", "25");
                SetText(form, "rateTextBox", "2");
                Click(form, "CalculateButton_Click");
                Assert.Equal("120", Get<CCWin.SkinControl.SkinTextBox>(form, "pointsTextBox").SkinTxt.Text);
                SetText(form, "toUserIdTextBox", "u2");
                Click(form, "RechargeButton_Click");
                ChongZhiToOtherPacket sent = this.engine.LastQuery<ChongZhiToOtherPacket>(525);
                Assert.Equal(new object[] { "u2", 120, "r1" }, new object[] { sent.ToUserID, sent.FabuPoint, sent.RoomID });
                Assert.Equal(new[] { "done" }, modals.Messages);
            }
        }

        // A zero rate leaves the points; no user, no points, bad points or no current room are
        // refused without a query.
        [Fact]
        public void RechargeRefusesIncompleteInput()
        {
            using (RechargeClient.RechargeForm form = new RechargeClient.RechargeForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                SetText(form, "pointsTextBox", "30");
                SetText(form, "amountTextBox", "25");
                SetText(form, "rateTextBox", "0");
                Click(form, "CalculateButton_Click");
                Assert.Equal("30", Get<CCWin.SkinControl.SkinTextBox>(form, "pointsTextBox").SkinTxt.Text);
                Click(form, "RechargeButton_Click");
                SetText(form, "toUserIdTextBox", "u2");
                Click(form, "RechargeButton_Click");
                this.handler.SetRoom(new Room { RoomID = "r1" });
                SetText(form, "pointsTextBox", "0");
                Click(form, "RechargeButton_Click");
                SetText(form, "pointsTextBox", "x");
                Click(form, "RechargeButton_Click");
                Assert.DoesNotContain(this.engine.QueryBodies, q => q.Type == 525);
                Assert.Equal(Enumerable.Repeat("S20470", 4), modals.Messages);
            }
        }

        private static int Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
        }

        /// <summary>
        /// A record page paged as the user pages it: search asks (code) page 1 of the current user's
        /// records from the start date picked; the first reply (page 1 of 3, two rows, checked by
        /// firstPage) enables only the onwards button, whose click asks page 2; the second reply
        /// (one row) enables only the back button, whose click asks page 1 again.
        /// </summary>
        private void PagesFromTheReply<TPage>(Control page, int code, string grid, string search, string start, string onwards, string back, Func<TPage, string> user, TPage first, TPage second, Action<DataGridView> firstPage) where TPage : TimedPage, new()
        {
            DataGridView rows = Get<DataGridView>(page, grid);
            Click(page, search);
            TPage asked = this.engine.Last<TPage>(code);
            Assert.Equal(1, asked.PageIndex);
            Assert.Equal("u1", user(asked));
            Assert.Equal(Get<DateTimePicker>(page, start).Value.Date, asked.StartTime.Date);
            this.handler.Push(code, first);
            Assert.Equal(2, Rows(rows));
            firstPage(rows);
            Assert.True(Get<Button>(page, onwards).Enabled);
            Assert.False(Get<Button>(page, back).Enabled);
            Click(page, onwards + "_Click");
            Assert.Equal(2, this.engine.Last<TPage>(code).PageIndex);
            this.handler.Push(code, second);
            Assert.Equal(1, Rows(rows));
            Assert.False(Get<Button>(page, onwards).Enabled);
            Assert.True(Get<Button>(page, back).Enabled);
            Click(page, back + "_Click");
            Assert.Equal(1, this.engine.Last<TPage>(code).PageIndex);
        }

        // Search asks 561 for page 1 of the current user's records in the chosen dates; the
        // reply fills the grid and enables paging onwards; the next page asks for page 2, whose
        // reply ends the paging onwards and enables going back.
        [Fact]
        public void RechargeRecordsArePagedFromTheReply()
        {
            using (RechargeReports.RechargeRecordForm page = new RechargeReports.RechargeRecordForm())
            using (Host(page))
            {
                RechargeRecord r = new RechargeRecord { TradeNum = "t1", Amcount = 5m, PayType = "card" };
                PagesFromTheReply(page, 561, "dgvWorkLog", "btnSearch_Click", "dtpStart", "btnPrev", "btnNext", p => p.UserID,
                    new RechargePage { PageIndex = 1, PageSize = 2, TotalCount = 3, RechargeRecords = new List<RechargeRecord> { r, r } },
                    new RechargePage { PageIndex = 2, PageSize = 2, TotalCount = 3, RechargeRecords = new List<RechargeRecord> { r } },
                    grid => Assert.Equal("t1", grid.Rows[0].Cells[1].Value));
                Assert.Equal(Get<DateTimePicker>(page, "dtpEnd").Value.Date, this.engine.Last<RechargePage>(561).EndTime.Date);
            }
        }

        // A withdrawal within the whole balance and above the minimum goes out as 565 for the
        // current user and is taken off the shown balance.
        [Fact]
        public void WithdrawalIsSentAndTakenOffTheBalance()
        {
            this.engine.Reply(564, new SystemConfig { MinWithdrawal = 10 });
            this.engine.Reply(30, new PersonalInfo { UserID = "u1" });
            using (WithdrawalUI.WithdrawForm page = new WithdrawalUI.WithdrawForm())
            using (Host(page))
            using (ModalWatcher modals = new ModalWatcher())
            {
                this.handler.Push(31, new AccountInfo { UserID = "u1", AmountOfMoney = 100.75m });
                Control balance = Get<Control>(page, "lbPrice");
                Assert.Equal("100.75", balance.Text);
                SetText(page, "skinTextBox1v_amount", "50");
                Click(page, "BtnOK_Click");
                WithdrawCash sent = this.engine.Last<WithdrawCash>(565);
                Assert.Equal(50, sent.Money);
                Assert.Equal("u1", sent.UserID);
                Assert.Equal("50.75", balance.Text);
                Assert.Equal(new[] { "S148278" }, modals.Messages);
            }
        }

        // More than the whole balance, less than the minimum, zero, no number, or no personal
        // info of the user: refused with its message, nothing sent, the balance kept.
        [Fact]
        public void WithdrawalRefusals()
        {
            this.engine.Reply(564, new SystemConfig { MinWithdrawal = 10 });
            this.handler.SetPersonalInfo(new PersonalInfo { UserID = "u1" });
            using (WithdrawalUI.WithdrawForm page = new WithdrawalUI.WithdrawForm())
            using (Host(page))
            using (ModalWatcher modals = new ModalWatcher())
            {
                this.handler.Push(31, new AccountInfo { UserID = "u1", AmountOfMoney = 100.75m });
                foreach (string amount in new[] { "101", "5", "0", "" })
                {
                    SetText(page, "skinTextBox1v_amount", amount);
                    Click(page, "BtnOK_Click");
                }
                this.handler.SetPersonalInfo(new PersonalInfo { UserID = "u2" });
                SetText(page, "skinTextBox1v_amount", "50");
                Click(page, "BtnOK_Click");
                Assert.Null(this.engine.Last<WithdrawCash>(565));
                Assert.Equal(new[] { "S148148", "S148180", "S148124", "S148124", "S148216" }, modals.Messages);
                Assert.Equal("100.75", Get<Control>(page, "lbPrice").Text);
            }
        }

        // A click before the system settings (564) have come back does nothing.
        [Fact]
        public void WithdrawalWaitsForTheSystemSettings()
        {
            using (WithdrawalUI.WithdrawForm page = new WithdrawalUI.WithdrawForm())
            using (Host(page))
            using (ModalWatcher modals = new ModalWatcher())
            {
                this.handler.Push(31, new AccountInfo { UserID = "u1", AmountOfMoney = 100.75m });
                SetText(page, "skinTextBox1v_amount", "50");
                Click(page, "BtnOK_Click");
                Assert.Null(this.engine.Last<WithdrawCash>(565));
                Assert.Empty(modals.Messages);
            }
        }

        // The withdrawal records page the same way from the 562 reply, with the review state.
        [Fact]
        public void WithdrawalRecordsArePagedFromTheReply()
        {
            using (WithdrawRecords.WithdrawRecordForm page = new WithdrawRecords.WithdrawRecordForm())
            using (Host(page))
            {
                WithdrawCashRecord done = new WithdrawCashRecord { TradeNum = "w1", Money = 20m, State = true };
                WithdrawCashRecord waiting = new WithdrawCashRecord { TradeNum = "w2", Money = 30m, State = false };
                PagesFromTheReply(page, 562, "dataGridViewPosition", "skinButtonQuery_Click", "skinTextBoxBeginDate", "skinButtonNextPage", "skinButtonUpPage", p => p.UserID,
                    new WithdrawCashRecordPage { PageIndex = 1, PageSize = 2, TotalCount = 3, WithdrawCashRecords = new List<WithdrawCashRecord> { done, waiting } },
                    new WithdrawCashRecordPage { PageIndex = 2, PageSize = 2, TotalCount = 3, WithdrawCashRecords = new List<WithdrawCashRecord> { done } },
                    grid =>
                    {
                        Assert.Equal("w2", grid.Rows[1].Cells[1].Value);
                        Assert.NotEqual(grid.Rows[0].Cells[3].Value, grid.Rows[1].Cells[3].Value);
                    });
            }
        }

        // The settings window shows the stored settings, and Save writes what it shows (with
        // the user's change) to the settings file, which the next start reads back.
        [Fact]
        public void SettingsWindowShowsAndSavesTheStoredSettings()
        {
            SystemSettings s = SystemSettings.Singleton;
            s.AutoRun = true;
            s.AutoLogin = true;
            s.ExitWhenCloseMainForm = false;
            s.PlayAudio4Message = false;
            s.ZHengPing = true;
            s.ZFanKuanInfo = "note";
            s.LoadLastWordsWhenChatFormOpened = false;
            s.IsRemberLoginType = true;
            s.Save();
            ReloadSettings();
            using (SystemSettingsUi.SystemSettingsForm form = new SystemSettingsUi.SystemSettingsForm())
            {
                form.Show();
                Assert.True(Get<CheckBox>(form, "skinCheckBoxAutoLogin").Checked);
                Assert.True(Get<RadioButton>(form, "skinRadioButtonMinimize").Checked);
                Assert.True(Get<CheckBox>(form, "skinCheckBoxRememberLoginType").Checked);
                Assert.Equal("note", Get<CCWin.SkinControl.SkinTextBox>(form, "skinTextBoxFanKuanInfo").SkinTxt.Text);
                Get<CheckBox>(form, "skinCheckBoxPlayCallSound").Checked = false;
                Click(form, "skinButtonSave_Click");
                Assert.False(form.Visible);
            }
            ReloadSettings();
            s = SystemSettings.Singleton;
            Assert.Equal(new[] { true, true, false, false, false, true, false, true }, new[] { s.AutoRun, s.AutoLogin, s.ExitWhenCloseMainForm, s.PlayAudio4Message, s.PlayAudio4CallTask, s.ZHengPing, s.LoadLastWordsWhenChatFormOpened, s.IsRemberLoginType });
            Assert.Equal("note", s.ZFanKuanInfo);
        }
    }
}
