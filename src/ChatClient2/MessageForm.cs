// Stands in for the lost dialog the private chat window opens for users with the SendTask power
// (toolbar item cancelFlag). It shows the chat partner given in UserID; what the original sent
// to that user is lost (see the report).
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
        private Button okButton;
        private string userID;

        public MessageForm()
        {
            this.headPictureBox = new PictureBox();
            this.userLabel = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            this.headPictureBox.Location = new Point(12, 34);
            this.headPictureBox.Size = new Size(60, 60);
            this.headPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.userLabel.Location = new Point(84, 40);
            this.userLabel.Size = new Size(200, 40);
            this.okButton.Location = new Point(210, 104);
            this.okButton.Size = new Size(75, 25);
            this.okButton.Text = Resources3.StringTable.GetString(11226);
            this.okButton.DialogResult = DialogResult.OK;
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(300, 140);
            this.Controls.Add(this.headPictureBox);
            this.Controls.Add(this.userLabel);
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
            }
        }
    }
}
