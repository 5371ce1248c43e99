// Stands in for the lost password prompt the private chat window opens for its current task
// (toolbar item historyLog, only while the task is still open): with the user's password it
// disputes the task given in TaskID as the task manager's dispute button does.
using System;
using System.Drawing;
using System.Windows.Forms;
using RoomCommands;
using VeldeLia;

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

        /// <summary>
        /// The password is checked as the task hall checks it before a grab. The task is the
        /// manage tab's (as the chat window finds it); the user's side of it is disputed as the
        /// task manager's dispute flow does: a buyer whose task is not paid yet asks to cancel it,
        /// any other case sends a dispute record (559) with the user as applicant.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            RoomCommandHandler handler = RoomCommandHandler.GetInstance();
            TBUser me = handler.GetCurrentUser();
            if (this.passwordTextBox.Text.Length == 0 || this.passwordTextBox.Text != me.PasswordMD5)
            {
                this.passwordTextBox.SelectAll();
                return;
            }
            Task task = handler.GetSecondaryTaskList().FindLast(delegate (Task t) { return t.TaskID == this.taskID; });
            if (task != null && task.BuyerID == me.UserID && task.TaskState == TaskState.Working)
            {
                task.TaskState = TaskState.BuyerApplyCancel;
                handler.LogTask(task);
            }
            else if (task != null)
            {
                DisputeTask dispute = new DisputeTask();
                dispute.TaskID = task.TaskID;
                dispute.CreateTime = RoomCommandHandler.GetCurrentTime();
                if (task.BuyerID == me.UserID)
                {
                    dispute.BuyerID = me.UserID;
                    dispute.BuyerState = DisputeTaskState.ApplyCancel;
                }
                else
                {
                    dispute.SelerID = me.UserID;
                    dispute.SelerState = DisputeTaskState.ApplyCancel;
                }
                handler.SendSerialized(typeof(DisputeTask), dispute, 559);
                MessageBox.Show(Resources3.StringTable.GetString(142782));
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
