// Stands in for the lost password prompt the private chat window opens for its current task
// (toolbar item historyLog, only while the task is still open). It takes the user's password for
// the task given in TaskID; what the original then sent to the server is lost (see the report).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PasswordPrompt
{
    internal class PasswordPromptForm : Forms2.SkinFormBase
    {
        private Label taskLabel;
        private TextBox passwordTextBox;
        private Button okButton;
        private Button cancelButton;

        public PasswordPromptForm()
        {
            this.taskLabel = new Label();
            this.passwordTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.taskLabel.Location = new Point(20, 36);
            this.taskLabel.Size = new Size(260, 20);
            this.passwordTextBox.Location = new Point(20, 62);
            this.passwordTextBox.Size = new Size(260, 21);
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.okButton.Location = new Point(120, 98);
            this.okButton.Size = new Size(75, 25);
            this.okButton.Text = Resources3.StringTable.GetString(11226);
            this.okButton.Click += new EventHandler(this.OnOkClick);
            this.cancelButton.Location = new Point(205, 98);
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.Text = Resources3.StringTable.GetString(4516);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(300, 136);
            this.Controls.Add(this.taskLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "PasswordPromptForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private long taskID;

        public long TaskID
        {
            get { return this.taskID; }
            set
            {
                this.taskID = value;
                this.taskLabel.Text = value.ToString();
            }
        }

        /// <summary>The password typed in; null until OK is clicked with a non-empty entry.</summary>
        public string Password { get; private set; }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (this.passwordTextBox.Text.Length == 0)
            {
                return;
            }
            this.Password = this.passwordTextBox.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
