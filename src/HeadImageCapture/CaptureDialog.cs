// Stands in for the lost head-image capture dialog of the user profile form: it shows the camera
// picture; a click on the picture takes it and closes the dialog with OK.
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLTADEX.Tools;

namespace HeadImageCapture
{
    internal class CaptureDialog : Form
    {
        private readonly PhotoPanel photoPanel = new PhotoPanel();
        private Image capturedImage;

        public CaptureDialog()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = this.photoPanel.ImageSize;
            this.photoPanel.Dock = DockStyle.Fill;
            this.photoPanel.Click += new EventHandler(this.OnPhotoClick);
            this.Controls.Add(this.photoPanel);
        }

        /// <summary>The picture taken, or null when none was taken.</summary>
        public Image CapturedImage()
        {
            return this.capturedImage;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.photoPanel.Start();
        }

        private void OnPhotoClick(object sender, EventArgs e)
        {
            Bitmap frame = this.photoPanel.GetCurrentImage();
            if (frame == null)
            {
                return;
            }
            this.capturedImage = new Bitmap(frame);
            this.DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.photoPanel.Stop();
            base.OnFormClosed(e);
        }
    }
}
