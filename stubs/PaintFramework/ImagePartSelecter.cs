// Stands in for PaintFramework.Application's ImagePartSelecter: shows a picture scaled to fit and
// a square frame (side set by Initialize) that the user drags over the part to keep; ImageSelected
// hands over that part whenever a picture is set or the frame is let go.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PaintFramework.Application
{
    public class ImagePartSelecter : UserControl
    {
        private Image source;
        private int frameLength = 100;
        private Point frameCenter = new Point(-1, -1);
        private Point? dragFrom;

        public event ESBasic.CbGeneric<Bitmap> ImageSelected;

        public void Initialize(int frameLength)
        {
            this.frameLength = Math.Max(1, frameLength);
            Invalidate();
        }

        public void SetSourceImage(Image image)
        {
            source = image;
            frameCenter = new Point(-1, -1);
            Invalidate();
            RaiseImageSelected();
        }

        // Designer set-up, run by the subclass's constructor.
        protected void InitializeComponent()
        {
            SuspendLayout();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Name = "ImagePartSelecter";
            Size = new Size(300, 300);
            ResumeLayout(false);
        }

        // Where the picture is shown: scaled to fit, centred.
        private Rectangle ImageBounds()
        {
            if (source == null)
            {
                return Rectangle.Empty;
            }
            float scale = Math.Min(1f, Math.Min((float)ClientSize.Width / source.Width, (float)ClientSize.Height / source.Height));
            Size size = new Size((int)(source.Width * scale), (int)(source.Height * scale));
            return new Rectangle((ClientSize.Width - size.Width) / 2, (ClientSize.Height - size.Height) / 2, size.Width, size.Height);
        }

        // The frame, kept inside the picture; it starts in the picture's centre.
        private Rectangle Frame()
        {
            Rectangle image = ImageBounds();
            int side = Math.Min(frameLength, Math.Min(image.Width, image.Height));
            Point c = frameCenter.X < 0 ? new Point(image.Left + image.Width / 2, image.Top + image.Height / 2) : frameCenter;
            int x = Math.Max(image.Left, Math.Min(c.X - side / 2, image.Right - side));
            int y = Math.Max(image.Top, Math.Min(c.Y - side / 2, image.Bottom - side));
            return new Rectangle(x, y, side, side);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (source != null && e.Button == MouseButtons.Left && Frame().Contains(e.Location))
            {
                dragFrom = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragFrom.HasValue)
            {
                Rectangle frame = Frame();
                frameCenter = new Point(frame.Left + frame.Width / 2 + e.X - dragFrom.Value.X, frame.Top + frame.Height / 2 + e.Y - dragFrom.Value.Y);
                dragFrom = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragFrom.HasValue)
            {
                dragFrom = null;
                RaiseImageSelected();
            }
        }

        // The part of the picture under the frame, at the picture's own resolution.
        private void RaiseImageSelected()
        {
            Rectangle image = ImageBounds();
            if (source == null || ImageSelected == null || image.Width == 0 || image.Height == 0)
            {
                return;
            }
            Rectangle frame = Frame();
            float scale = (float)source.Width / image.Width;
            Rectangle part = new Rectangle((int)((frame.X - image.X) * scale), (int)((frame.Y - image.Y) * scale), Math.Max(1, (int)(frame.Width * scale)), Math.Max(1, (int)(frame.Height * scale)));
            Bitmap bitmap = new Bitmap(part.Width, part.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(source, new Rectangle(0, 0, part.Width, part.Height), part, GraphicsUnit.Pixel);
            }
            ImageSelected(bitmap);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (source == null)
            {
                return;
            }
            e.Graphics.DrawImage(source, ImageBounds());
            using (Pen pen = new Pen(Color.White, 2) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
            {
                e.Graphics.DrawRectangle(pen, Frame());
            }
        }
    }
}
