// Stands in for the lost picture box that plays animated GIFs and draws a one-pixel border.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenroNex.Controls
{
    public class GifBox : Control
    {
        private Image image;
        private Color borderColor = Color.Transparent;

        public GifBox()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; this.Invalidate(); }
        }

        public Image Image
        {
            get { return this.image; }
            set
            {
                if (this.image != null && ImageAnimator.CanAnimate(this.image))
                {
                    ImageAnimator.StopAnimate(this.image, this.OnFrameChanged);
                }
                this.image = value;
                if (value != null && ImageAnimator.CanAnimate(value))
                {
                    ImageAnimator.Animate(value, this.OnFrameChanged);
                }
                this.Invalidate();
            }
        }

        private void OnFrameChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new MethodInvoker(this.Invalidate));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.image != null)
            {
                ImageAnimator.UpdateFrames(this.image);
                // Centred at its own size.
                e.Graphics.DrawImage(this.image, (this.Width - this.image.Width) / 2, (this.Height - this.image.Height) / 2, this.image.Width, this.image.Height);
            }
            if (this.borderColor.A != 0)
            {
                using (Pen pen = new Pen(this.borderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Image = null;
            }
            base.Dispose(disposing);
        }
    }
}
