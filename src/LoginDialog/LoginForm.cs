// Stands in for the lost "other login" dialog of the login window: it asks for another account's ID
// and password and hands them back through CurrentUser(); the login window then signs in with them.
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using Resources3;
using VeldeLia;

namespace LoginDialog
{
    internal class LoginForm : Forms2.SkinFormBase
    {
        private SkinTextBox userIdBox;
        private SkinTextBox passwordBox;
        private SkinButton okButton;
        private SkinButton cancelButton;
        private TBUser currentUser;

        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>The account entered, set only when the dialog closes with OK.</summary>
        public TBUser CurrentUser()
        {
            return this.currentUser;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string userId = this.userIdBox.SkinTxt.Text.Trim();
            if (userId.Length == 0)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            this.currentUser = new TBUser();
            this.currentUser.UserID = userId;
            this.currentUser.PasswordMD5 = this.passwordBox.SkinTxt.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.userIdBox = new SkinTextBox();
            this.passwordBox = new SkinTextBox();
            this.okButton = new SkinButton();
            this.cancelButton = new SkinButton();
            this.SuspendLayout();
            this.userIdBox.Location = new Point(40, 50);
            this.userIdBox.Size = new Size(220, 28);
            this.userIdBox.SkinTxt.WaterText = StringTable.GetString(17108);
            this.passwordBox.Location = new Point(40, 90);
            this.passwordBox.Size = new Size(220, 28);
            this.passwordBox.SkinTxt.PasswordChar = '●';
            this.passwordBox.SkinTxt.WaterText = StringTable.GetString(17586);
            this.okButton.Location = new Point(40, 135);
            this.okButton.Size = new Size(100, 29);
            this.okButton.Text = StringTable.GetString(17084);
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.Location = new Point(160, 135);
            this.cancelButton.Size = new Size(100, 29);
            this.cancelButton.Text = StringTable.GetString(4516);
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(300, 185);
            this.Controls.Add(this.userIdBox);
            this.Controls.Add(this.passwordBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.GetString(7726);
            this.ResumeLayout(false);
        }
    }
}
