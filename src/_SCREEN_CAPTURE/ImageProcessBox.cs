// Stands in for the lost selection surface of the screenshot tool: it shows the captured screen
// dimmed, lets the user drag out (and move) a bright selection, and reports the pointer position.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _SCREEN_CAPTURE
{
    public class ImageProcessBox : Control
    {
        private Rectangle selection;
        private bool selecting;
        private bool moving;
        private Point dragStart;
        private Rectangle dragOrigin;
        private Point mousePosition;

        public ImageProcessBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
        }

        /// <summary>The captured screen the selection is made on.</summary>
        public Image BaseImage { get; set; }

        /// <summary>Whether the eight size dots are drawn on the selection's border.</summary>
        public bool IsDrawOperationDot { get; set; }

        /// <summary>The colour of the selection's border and dots.</summary>
        public Color DotColor { get; set; }

        /// <summary>Whether the user has finished dragging out a selection.</summary>
        public bool IsDrawed { get; private set; }

        /// <summary>While set, the finished selection can no longer be moved or redrawn.</summary>
        public bool IsLocked { get; set; }

        public Rectangle SelectionRectangle
        {
            get { return selection; }
        }

        /// <summary>Shows a rectangle (e.g. the window under the pointer) as the selection while none is finished.</summary>
        public void SetSelectionRactangle(Rectangle rect)
        {
            if (IsDrawed || selecting) return;
            selection = Rectangle.Intersect(rect, ClientRectangle);
            Invalidate();
        }

        /// <summary>Drops the selection so a new one can be dragged out.</summary>
        public void ClearSelection()
        {
            selection = Rectangle.Empty;
            IsDrawed = false;
            IsLocked = false;
            selecting = moving = false;
            Invalidate();
        }

        /// <summary>Records the pointer's screen position for the position box drawn beside it.</summary>
        public void SetMousePosition(int x, int y)
        {
            Point p = PointToClient(new Point(x, y));
            if (p == mousePosition) return;
            mousePosition = p;
            if (!IsDrawed) Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            // Handlers run first, so one can lock the selection before this click moves it.
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && !IsLocked)
            {
                dragStart = e.Location;
                dragOrigin = selection;
                if (IsDrawed && selection.Contains(e.Location))
                {
                    moving = true;
                }
                else
                {
                    selecting = true;
                    IsDrawed = false;
                    selection = new Rectangle(e.Location, Size.Empty);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (selecting)
            {
                selection = Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y));
                selection.Intersect(ClientRectangle);
                Invalidate();
            }
            else if (moving)
            {
                Rectangle r = dragOrigin;
                r.Offset(e.X - dragStart.X, e.Y - dragStart.Y);
                r.X = Math.Max(0, Math.Min(r.X, Width - r.Width));
                r.Y = Math.Max(0, Math.Min(r.Y, Height - r.Height));
                selection = r;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (selecting || moving)
            {
                // A click without a drag takes the rectangle shown before it (the window under the pointer).
                if (selecting && selection.Width <= 1 && selection.Height <= 1)
                    selection = dragOrigin;
                selecting = moving = false;
                IsDrawed = selection.Width > 1 && selection.Height > 1;
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            // A double click finishes a selection; without one there is nothing to finish.
            if (IsDrawed)
                base.OnDoubleClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (BaseImage != null)
            {
                g.DrawImage(BaseImage, 0, 0, BaseImage.Width, BaseImage.Height);
                using (Region dim = new Region(ClientRectangle))
                using (SolidBrush shade = new SolidBrush(Color.FromArgb(120, 0, 0, 0)))
                {
                    dim.Exclude(selection);
                    g.FillRegion(shade, dim);
                }
            }
            if (selection.Width > 0 && selection.Height > 0)
            {
                using (Pen pen = new Pen(DotColor))
                    g.DrawRectangle(pen, selection.X, selection.Y, selection.Width - 1, selection.Height - 1);
                if (IsDrawOperationDot && IsDrawed)
                {
                    using (SolidBrush dot = new SolidBrush(DotColor))
                    {
                        int[] xs = { selection.Left, selection.Left + selection.Width / 2, selection.Right - 1 };
                        int[] ys = { selection.Top, selection.Top + selection.Height / 2, selection.Bottom - 1 };
                        foreach (int x in xs)
                            foreach (int y in ys)
                                if (x != xs[1] || y != ys[1])
                                    g.FillRectangle(dot, x - 2, y - 2, 5, 5);
                    }
                }
                // The size of the selection, above its top-left corner (inside it at the screen top).
                string size = selection.Width + " x " + selection.Height;
                Size ts = TextRenderer.MeasureText(size, Font);
                int ty = selection.Top - ts.Height - 2 >= 0 ? selection.Top - ts.Height - 2 : selection.Top + 2;
                using (SolidBrush back = new SolidBrush(Color.FromArgb(180, 0, 0, 0)))
                    g.FillRectangle(back, selection.Left, ty, ts.Width, ts.Height);
                TextRenderer.DrawText(g, size, Font, new Point(selection.Left, ty), Color.White);
            }
            if (!IsDrawed && ClientRectangle.Contains(mousePosition))
            {
                // The pointer's position, in a box just below and right of it.
                string pos = mousePosition.X + ", " + mousePosition.Y;
                Size ps = TextRenderer.MeasureText(pos, Font);
                int px = Math.Min(mousePosition.X + 16, Width - ps.Width);
                int py = Math.Min(mousePosition.Y + 20, Height - ps.Height);
                using (SolidBrush back = new SolidBrush(Color.FromArgb(180, 0, 0, 0)))
                    g.FillRectangle(back, px, py, ps.Width, ps.Height);
                TextRenderer.DrawText(g, pos, Font, new Point(px, py), Color.White);
            }
            base.OnPaint(e);
        }
    }
}
