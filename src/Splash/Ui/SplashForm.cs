// Stands in for the lost welcome window the main window shows once it appears: the user's head
// image, ID and name in the screen's lower right corner; it closes itself after a few seconds or
// on a click.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Splash.Ui
{
    internal class SplashForm : Forms2.SkinFormBase
    {
        private PictureBox headPictureBox;
        private Label userIdLabel;
        private Label userNameLabel;
        private Timer closeTimer;

        public SplashForm(string userId, string userName, Image headImage)
        {
            this.headPictureBox = new PictureBox();
            this.userIdLabel = new Label();
            this.userNameLabel = new Label();
            this.closeTimer = new Timer();
            this.SuspendLayout();
            this.headPictureBox.Location = new Point(12, 34);
            this.headPictureBox.Size = new Size(60, 60);
            this.headPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.headPictureBox.Image = headImage;
            this.userNameLabel.Location = new Point(84, 40);
            this.userNameLabel.Size = new Size(150, 20);
            this.userNameLabel.Text = userName;
            this.userIdLabel.Location = new Point(84, 66);
            this.userIdLabel.Size = new Size(150, 20);
            this.userIdLabel.Text = userId;
            this.closeTimer.Interval = 5000;
            this.closeTimer.Tick += new EventHandler(this.OnCloseTimerTick);
            this.ClientSize = new Size(250, 110);
            this.Controls.Add(this.headPictureBox);
            this.Controls.Add(this.userNameLabel);
            this.Controls.Add(this.userIdLabel);
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.headPictureBox.Click += new EventHandler(this.OnCloseTimerTick);
        }

        protected override void OnLoad(EventArgs e)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
            this.closeTimer.Start();
            base.OnLoad(e);
        }

        protected override void OnClick(EventArgs e)
        {
            this.OnCloseTimerTick(this, e);
            base.OnClick(e);
        }

        private void OnCloseTimerTick(object sender, EventArgs e)
        {
            this.closeTimer.Stop();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.closeTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
