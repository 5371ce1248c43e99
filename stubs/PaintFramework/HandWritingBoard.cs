// Stands in for PaintFramework.Application's HandWritingBoard: a white pad that records mouse
// strokes with the current pen, and hands the writing back as a picture.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PaintFramework.Application
{
    public class HandWritingBoard : UserControl
    {
        private Bitmap canvas;
        private Rectangle inked = Rectangle.Empty;
        private Point? last;

        public HandWritingBoard()
        {
            PenColor = Color.Black;
            PenWidth = 3f;
            BackColor = Color.White;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Color PenColor { get; set; }

        public float PenWidth { get; set; }

        // Wipes the pad.
        public void Clear()
        {
            if (canvas != null)
            {
                canvas.Dispose();
                canvas = null;
            }
            inked = Rectangle.Empty;
            Invalidate();
        }

        // The written part of the pad (the whole pad when nothing is written), on white.
        public Image GetHandWriting()
        {
            Rectangle area = inked.IsEmpty ? new Rectangle(Point.Empty, ClientSize) : Rectangle.Intersect(inked, new Rectangle(Point.Empty, ClientSize));
            Bitmap result = new Bitmap(Math.Max(1, area.Width), Math.Max(1, area.Height));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(BackColor);
                if (canvas != null)
                {
                    g.DrawImage(canvas, new Rectangle(Point.Empty, result.Size), area, GraphicsUnit.Pixel);
                }
            }
            return result;
        }

        // The ink layer, grown to the pad's size with what is already written kept.
        private Bitmap Canvas()
        {
            Size size = new Size(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            if (canvas == null || canvas.Width < size.Width || canvas.Height < size.Height)
            {
                Bitmap grown = new Bitmap(Math.Max(size.Width, canvas == null ? 0 : canvas.Width), Math.Max(size.Height, canvas == null ? 0 : canvas.Height));
                if (canvas != null)
                {
                    using (Graphics g = Graphics.FromImage(grown))
                    {
                        g.DrawImageUnscaled(canvas, 0, 0);
                    }
                    canvas.Dispose();
                }
                canvas = grown;
            }
            return canvas;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                last = e.Location;
                DrawTo(e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (last.HasValue)
            {
                DrawTo(e.Location);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            last = null;
        }

        private void DrawTo(Point p)
        {
            Point from = last.Value;
            using (Graphics g = Graphics.FromImage(Canvas()))
            using (Pen pen = new Pen(PenColor, PenWidth))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                pen.StartCap = pen.EndCap = LineCap.Round;
                if (from == p)
                {
                    g.FillEllipse(new SolidBrush(PenColor), p.X - PenWidth / 2, p.Y - PenWidth / 2, PenWidth, PenWidth);
                }
                else
                {
                    g.DrawLine(pen, from, p);
                }
            }
            int pad = (int)Math.Ceiling(PenWidth) + 1;
            Rectangle segment = Rectangle.FromLTRB(Math.Min(from.X, p.X) - pad, Math.Min(from.Y, p.Y) - pad, Math.Max(from.X, p.X) + pad, Math.Max(from.Y, p.Y) + pad);
            inked = inked.IsEmpty ? segment : Rectangle.Union(inked, segment);
            last = p;
            Invalidate(segment);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (canvas != null)
            {
                e.Graphics.DrawImageUnscaled(canvas, 0, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && canvas != null)
            {
                canvas.Dispose();
                canvas = null;
            }
            base.Dispose(disposing);
        }
    }
}
