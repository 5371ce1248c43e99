// Stands in for the lost dialog the private chat window opens for users with the SendTask power
// (toolbar item cancelFlag): the record of the chat partner given in UserID, as a task releaser
// weighs a buyer by it: head image, name, and from the server's account data (query 31) the
// satisfaction and the number of tasks taken, shown as the room member window shows them.
using System.Drawing;
using System.Windows.Forms;
using RoomCommands;
using VeldeLia;

namespace ChatClient2
{
    internal class MessageForm : Forms2.SkinFormBase
    {
        private PictureBox headPictureBox;
        private Label userLabel;
        private Label satisfactionLabel;
        private Label recvTasksLabel;
        private Button okButton;
        private string userID;

        public MessageForm()
        {
            this.headPictureBox = new PictureBox();
            this.userLabel = new Label();
            this.satisfactionLabel = new Label();
            this.recvTasksLabel = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            this.headPictureBox.Location = new Point(12, 34);
            this.headPictureBox.Size = new Size(60, 60);
            this.headPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.userLabel.Location = new Point(84, 40);
            this.userLabel.Size = new Size(200, 20);
            this.satisfactionLabel.Location = new Point(84, 62);
            this.satisfactionLabel.Size = new Size(200, 20);
            this.recvTasksLabel.Location = new Point(84, 84);
            this.recvTasksLabel.Size = new Size(200, 20);
            this.okButton.Location = new Point(210, 110);
            this.okButton.Size = new Size(75, 25);
            this.okButton.Text = Resources3.StringTable.GetString(11226);
            this.okButton.DialogResult = DialogResult.OK;
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(300, 146);
            this.Controls.Add(this.headPictureBox);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.satisfactionLabel);
            this.Controls.Add(this.recvTasksLabel);
            this.Controls.Add(this.okButton);
            this.Name = "MessageForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        public string UserID
        {
            get { return this.userID; }
            set
            {
                this.userID = value;
                TBUser user = RoomCommandHandler.GetInstance().GetSession() != null ? RoomCommandHandler.GetInstance().GetSession().GetUser(value) : null;
                this.userLabel.Text = user != null ? user.Name + " (" + value + ")" : value;
                this.headPictureBox.Image = user != null ? ClientCore.ClientState.GetHeadImage(user) : null;
                AccountInfo account = RoomCommandHandler.GetInstance().GetAccountInfo(value);
                this.satisfactionLabel.Text = account == null ? Resources3.StringTable.GetString(1376) : string.Format(Resources3.StringTable.GetString(1364), account.GetManyiDu());
                this.recvTasksLabel.Text = account == null ? Resources3.StringTable.GetString(1388) : account.RecvTasks.ToString();
            }
        }
    }
}
