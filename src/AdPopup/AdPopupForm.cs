// Stands in for the lost system-broadcast popup (pushes 24 and 26): it shows the broadcast's text,
// description and picture in the screen's lower right corner, opens the link on click, and closes
// itself after a while when the broadcast asks for it.
using System;
using System.Drawing;
using System.Windows.Forms;
using VeldeLia.Core;

namespace AdPopup
{
    internal class AdPopupForm : Forms2.SkinFormBase
    {
        private SystemBroadcastPacket packet;
        private PictureBox pictureBox;
        private LinkLabel textLink;
        private Label descriptionLabel;
        private Timer closeTimer;

        public AdPopupForm()
        {
            this.pictureBox = new PictureBox();
            this.textLink = new LinkLabel();
            this.descriptionLabel = new Label();
            this.closeTimer = new Timer();
            this.SuspendLayout();
            this.pictureBox.Location = new Point(8, 30);
            this.pictureBox.Size = new Size(80, 80);
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.Cursor = Cursors.Hand;
            this.pictureBox.Click += new EventHandler(this.OnOpenLink);
            this.textLink.Location = new Point(96, 30);
            this.textLink.Size = new Size(190, 36);
            this.textLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.descriptionLabel.Location = new Point(96, 70);
            this.descriptionLabel.Size = new Size(190, 80);
            // An auto-closing broadcast stays ten seconds.
            this.closeTimer.Interval = 10000;
            this.closeTimer.Tick += new EventHandler(this.OnCloseTimerTick);
            this.ClientSize = new Size(300, 160);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.textLink);
            this.Controls.Add(this.descriptionLabel);
            this.Name = "AdPopupForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }

        public void SetPacket(SystemBroadcastPacket packet)
        {
            this.packet = packet;
            this.textLink.Text = packet.Text;
            this.textLink.Enabled = !string.IsNullOrEmpty(packet.Url);
            this.descriptionLabel.Text = packet.Description;
            if (!string.IsNullOrEmpty(packet.ImageUrl))
            {
                try
                {
                    this.pictureBox.LoadAsync(packet.ImageUrl);
                }
                catch (Exception)
                {
                }
            }
            if (packet.IsAutoClose)
            {
                this.closeTimer.Start();
            }
        }

        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OnOpenLink(sender, e);
        }

        private void OnOpenLink(object sender, EventArgs e)
        {
            if (this.packet != null && !string.IsNullOrEmpty(this.packet.Url))
            {
                ClientCore.ClientState.RegisterProtocolHandler(this.packet.Url, true);
            }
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
