using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using VeldeLia;
using ESBasic;
using ClientCore;
using ChatClientLauncher;
using Forms2;
using PasswordProtection;
using Resources3;
using RoomCommands;
using UpdateClient;

namespace LoginPanel
{
	/// <summary>
	/// 登陆窗口。
	/// </summary>
	internal partial class LoginForm : SkinFormBase
	{
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStrip1;
        private ToolTip toolTip1;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinCheckBox skinCheckBoxRemberPwd;
        private CCWin.SkinControl.SkinButton skinButtonLogin;
        private ToolStripMenuItem statusMenuItem1;
        private ToolStripMenuItem statusMenuItem2;
        private ToolStripMenuItem statusMenuItem3;
        private ToolStripMenuItem statusMenuItem4;
        private ToolStripMenuItem statusMenuItem5;
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStripState;
        private CCWin.SkinControl.SkinButton skinButtonOtherLogin;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinPanel skinPanelHead;
        private CCWin.SkinControl.SkinButton skinButtonState;
        private CCWin.SkinControl.SkinLabel labelForgotPwd;
        private CCWin.SkinControl.SkinTextBox skinTextBoxPwd;
        private CCWin.SkinControl.SkinTextBox skinTextBoxUserID;
        private CCWin.SkinControl.SkinLabel skinLabelTitle;
        private CCWin.SkinControl.SkinCheckBox checkBoxAutoLogin;
        private PictureBox pictureBoxStopLight;
        private string password;
        private string currentUserID;

        public LoginForm()
        {
            InitializeComponent();
            // The last user, and with "remember" the password, come back from the settings, so
            // auto-login on Load has them.
            this.skinTextBoxUserID.SkinTxt.Text = SystemSettings.Singleton.LastLoginUserID ?? string.Empty;
            this.skinCheckBoxRemberPwd.Checked = SystemSettings.Singleton.RememberPwd;
            this.checkBoxAutoLogin.Checked = SystemSettings.Singleton.AutoLogin && SystemSettings.Singleton.RememberPwd;
            if (SystemSettings.Singleton.RememberPwd)
            {
                this.skinTextBoxPwd.SkinTxt.Text = SystemSettings.Singleton.LastLoginPwdMD5;
            }
        }

        public CCWin.SkinControl.ChatListSubItem.UserStatus UserStatus
        {
            get
            {
                return (CCWin.SkinControl.ChatListSubItem.UserStatus)int.Parse(this.skinButtonState.Tag.ToString());
            }
        }

        public Image StatusImage
        {
            get
            {
                return this.skinButtonState.Image;
            }
        }

        public string UserID
        {
            get
            {
                return this.currentUserID;
            }
            set
            {
                this.currentUserID = value;
            }
        }

        private bool canLogin = false;
        private void skinButtonLogin_Click(object sender, System.EventArgs e)
        {
            string userID = this.skinTextBoxUserID.SkinTxt.Text;
            this.UserID = userID;
            string pwd = this.skinTextBoxPwd.SkinTxt.Text;
            if (userID.Length == 0)
            {
                return;
            }
            this.password = pwd;
            this.Cursor = Cursors.WaitCursor;
            this.skinButtonLogin.Enabled = false;
            try
            {
                if (RoomCommandHandler.GetInstance().Logon(userID, this.password))
                {
                    try
                    {
                        SystemSettings.Singleton.LastLoginUserID = userID;
                        SystemSettings.Singleton.RememberPwd = this.skinCheckBoxRemberPwd.Checked;
                        SystemSettings.Singleton.LastLoginPwdMD5 = this.skinCheckBoxRemberPwd.Checked ? this.password : null;
                        SystemSettings.Singleton.AutoLogin = this.checkBoxAutoLogin.Checked;
                        SystemSettings.Singleton.Save();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception exception)
            {
                this.toolTip1.Show(exception.Message, this.skinButtonLogin, new Point(this.skinButtonLogin.Width / 2, -this.skinButtonLogin.Height), 3000);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.skinButtonLogin.Enabled = true;
            }
            this.DialogResult = DialogResult.OK;
        }

        // Designer proxy for the skinned form's Special drawing option (the bool option set after ShowDrawIcon).
        private void SetSkinOption(bool value)
        {
            this.Special = value;
        }

        private void skinButtonState_Click(object sender, EventArgs e)
        {
            this.skinContextMenuStripState.Show(this.Left + this.skinPanel1.Left + this.skinPanelHead.Left + this.skinButtonState.Left, this.Top + this.skinPanel1.Top + this.skinPanelHead.Top + this.skinButtonState.Top + this.skinButtonState.Height + 5);
        }

        private void statusMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            this.skinButtonState.Image = item.Image;
            this.skinButtonState.Tag = item.Tag;
        }

        private void KeyUP(object sender, KeyEventArgs e)
        {
            this.canLogin = false;
        }

        private void skinTextBoxUserID_TextChanged(object sender, EventArgs e)
        {
            this.skinTextBoxPwd.SkinTxt.Clear();
            this.canLogin = false;
        }

        private void skinButton1_Click(object sender, EventArgs e)
        {

        }

        private void skinTextBoxPwd_IconClick(object sender, EventArgs e)
        {
            new CCWin.SkinControl.PassKey(this.Left + this.skinTextBoxPwd.Left - 25, this.Top + this.skinTextBoxPwd.Bottom, this.skinTextBoxPwd.SkinTxt).Show(this);
        }

        private void skinButtonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void skinButtonOtherLogin_Click(object sender, EventArgs e)
        {
            LoginDialog.LoginForm loginForm = new LoginDialog.LoginForm();
            if (loginForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            CCWin.MessageBoxEx.Show(StringTable.GetString(16988), StringTable.GetString(17030));
            this.skinTextBoxUserID.SkinTxt.Text = loginForm.CurrentUser().UserID;
            this.skinTextBoxPwd.SkinTxt.Text = loginForm.CurrentUser().PasswordMD5;
            this.password = loginForm.CurrentUser().PasswordMD5;
            this.canLogin = true;
            this.skinButtonLogin.PerformClick();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateChecker.ReportStatus(true, StringTable.GetString(9326), StartupHost.GetExecutableVersion().ToString(), string.Empty);
                if (!this.DesignMode)
                {
                    this.Back = ClientState.GetLogo();
                }
                if (SystemSettings.Singleton.AutoLogin)
                {
                    this.skinButtonLogin.PerformClick();
                }
            }
            catch
            {
            }
        }

        private void labelForgotPwd_Click(object sender, EventArgs e)
        {
            using (PasswordProtectForm form = new PasswordProtectForm())
            {
                form.ShowDialog();
            }
        }

        private void skinCheckBoxRemberPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.skinCheckBoxRemberPwd.Checked && this.checkBoxAutoLogin.Checked)
            {
                this.checkBoxAutoLogin.Checked = false;
            }
        }

        private void checkBoxAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxAutoLogin.Checked)
            {
                this.skinCheckBoxRemberPwd.Checked = true;
            }
        }
    }
}
