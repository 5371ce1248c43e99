// Stands in for the lost profile dialog of the main menu (item dialogState): the logged-on user's
// head image, name, ID and signature as the user cache holds them, and a button that opens the
// profile editor (App.UserProfile.UserInfoForm, which sends the change itself).
using System;
using System.Drawing;
using System.Windows.Forms;
using ClientCore;
using RoomCommands;
using VeldeLia;

namespace Profiles
{
    internal class ProfileDialog : Forms2.SkinFormBase
    {
        private PictureBox headPictureBox;
        private Label nameLabel;
        private Label idLabel;
        private Label signatureLabel;
        private Button editButton;
        private Button okButton;

        public ProfileDialog()
        {
            this.headPictureBox = new PictureBox();
            this.nameLabel = new Label();
            this.idLabel = new Label();
            this.signatureLabel = new Label();
            this.editButton = new Button();
            this.okButton = new Button();
            this.SuspendLayout();
            this.headPictureBox.Location = new Point(12, 34);
            this.headPictureBox.Size = new Size(80, 80);
            this.headPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.nameLabel.Location = new Point(104, 36);
            this.nameLabel.Size = new Size(200, 20);
            this.idLabel.Location = new Point(104, 62);
            this.idLabel.Size = new Size(200, 20);
            this.signatureLabel.Location = new Point(104, 88);
            this.signatureLabel.Size = new Size(200, 40);
            this.editButton.Location = new Point(140, 140);
            this.editButton.Size = new Size(80, 25);
            this.editButton.Text = Resources3.StringTable.GetString(15390);
            this.editButton.Click += new EventHandler(this.OnEditClick);
            this.okButton.Location = new Point(228, 140);
            this.okButton.Size = new Size(80, 25);
            this.okButton.Text = Resources3.StringTable.GetString(11226);
            this.okButton.DialogResult = DialogResult.OK;
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(320, 178);
            this.Controls.Add(this.headPictureBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.idLabel);
            this.Controls.Add(this.signatureLabel);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.okButton);
            this.Name = "ProfileDialog";
            this.Text = Resources3.StringTable.GetString(16316);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ShowUser();
        }

        private void ShowUser()
        {
            TBUser user = RoomCommandHandler.GetInstance().GetCurrentUser();
            if (user == null)
            {
                return;
            }
            this.headPictureBox.Image = ClientState.GetHeadImage(user);
            this.nameLabel.Text = user.Name;
            this.idLabel.Text = user.UserID;
            this.signatureLabel.Text = user.Signature;
        }

        private void OnEditClick(object sender, EventArgs e)
        {
            RoomCommandHandler handler = RoomCommandHandler.GetInstance();
            TBUser user = handler.GetCurrentUser();
            if (user == null)
            {
                return;
            }
            using (App.UserProfile.UserInfoForm form = new App.UserProfile.UserInfoForm(handler.GetRapidEngine(), handler.GetSession(), user))
            {
                form.ShowDialog(this);
            }
            this.ShowUser();
        }
    }
}
