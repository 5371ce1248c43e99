// Stands in for ScrollBarControls.ScrollBar: a vertical scroll bar drawn by its owner control
// along the owner's right edge (up arrow, track with thumb, down arrow). The owner sets Maximum
// to its content height, paints the bar with DrawControl and feeds it the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScrollBarControls
{
    public class ScrollBar
    {
        private const int BarWidth = 10;
        private const int ArrowHeight = 12;
        private const int MinThumbHeight = 16;

        private readonly Control owner;
        private int value;
        private int maximum;
        private bool thumbHot;
        private bool upHot;
        private bool downHot;

        public ScrollBar(Control owner)
        {
            this.owner = owner;
            ThumbColor = Color.LightYellow;
            HoverColor = Color.Gray;
            PressedColor = Color.DarkGray;
            TrackColor = Color.Gray;
            DisabledColor = Color.White;
        }

        // Bar background, thumb, thumb when pointed at or dragged, arrow background, arrow glyph.
        public Color ThumbColor { get; set; }
        public Color HoverColor { get; set; }
        public Color PressedColor { get; set; }
        public Color TrackColor { get; set; }
        public Color DisabledColor { get; set; }

        // True while the thumb is held down with the left button.
        public bool IsHovered { get; set; }

        // The mouse Y at which the thumb drag last moved.
        public int DragOffset { get; set; }

        // Content height, in the owner's pixels.
        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                Value = this.value;
            }
        }

        // The scrolled distance, kept between 0 and the content height less the visible height.
        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(0, Math.Min(value, maximum - VisibleHeight));
                if (v != this.value)
                {
                    this.value = v;
                    owner.Invalidate();
                }
            }
        }

        // True when the content is taller than the owner, i.e. the bar is shown.
        public bool IsDragging
        {
            get { return maximum > VisibleHeight; }
        }

        public Rectangle ThumbBounds
        {
            get { return IsDragging ? new Rectangle(Left, 0, BarWidth, VisibleHeight) : Rectangle.Empty; }
        }

        public Rectangle HighlightBounds
        {
            get { return IsDragging ? new Rectangle(Left, 0, BarWidth, ArrowHeight) : Rectangle.Empty; }
        }

        public Rectangle FooterBounds
        {
            get { return IsDragging ? new Rectangle(Left, VisibleHeight - ArrowHeight, BarWidth, ArrowHeight) : Rectangle.Empty; }
        }

        public Rectangle HandleBounds
        {
            get
            {
                if (!IsDragging)
                {
                    return Rectangle.Empty;
                }
                int top = ArrowHeight + (TrackHeight - HandleHeight) * value / Math.Max(1, maximum - VisibleHeight);
                return new Rectangle(Left, top, BarWidth, HandleHeight);
            }
        }

        public bool IsHighlighted
        {
            get { return thumbHot; }
            set { SetHot(ref thumbHot, value); }
        }

        public bool ShowsArrows
        {
            get { return upHot; }
            set { SetHot(ref upHot, value); }
        }

        public bool IsSelected
        {
            get { return downHot; }
            set { SetHot(ref downHot, value); }
        }

        // Moves the thumb with the mouse: the pointer's travel along the track is scaled to content.
        public void DragHandle(int y)
        {
            int delta = y - DragOffset;
            DragOffset = y;
            int travel = TrackHeight - HandleHeight;
            if (travel > 0)
            {
                Value = value + delta * (maximum - VisibleHeight) / travel;
            }
        }

        // Jumps the thumb so that its centre sits at y on the track.
        public void MoveHandleToPoint(int y)
        {
            int travel = TrackHeight - HandleHeight;
            if (travel > 0)
            {
                Value = (y - ArrowHeight - HandleHeight / 2) * (maximum - VisibleHeight) / travel;
            }
        }

        public void ResetStates()
        {
            IsHighlighted = false;
            ShowsArrows = false;
            IsSelected = false;
        }

        public void DrawControl(Graphics g)
        {
            using (SolidBrush back = new SolidBrush(ThumbColor))
            {
                g.FillRectangle(back, ThumbBounds);
            }
            DrawArrow(g, HighlightBounds, upHot, true);
            DrawArrow(g, FooterBounds, downHot, false);
            using (SolidBrush thumb = new SolidBrush(thumbHot || IsHovered ? PressedColor : HoverColor))
            {
                g.FillRectangle(thumb, HandleBounds);
            }
        }

        private void DrawArrow(Graphics g, Rectangle r, bool hot, bool up)
        {
            using (SolidBrush back = new SolidBrush(hot ? PressedColor : TrackColor))
            using (SolidBrush glyph = new SolidBrush(DisabledColor))
            {
                g.FillRectangle(back, r);
                int cx = r.Left + r.Width / 2;
                int cy = r.Top + r.Height / 2;
                Point[] points = up
                    ? new Point[] { new Point(cx - 3, cy + 2), new Point(cx + 3, cy + 2), new Point(cx, cy - 2) }
                    : new Point[] { new Point(cx - 3, cy - 2), new Point(cx + 3, cy - 2), new Point(cx, cy + 2) };
                g.FillPolygon(glyph, points);
            }
        }

        private void SetHot(ref bool field, bool hot)
        {
            if (field != hot)
            {
                field = hot;
                owner.Invalidate(ThumbBounds);
            }
        }

        private int VisibleHeight
        {
            get { return owner.ClientSize.Height; }
        }

        private int Left
        {
            get { return owner.ClientSize.Width - BarWidth; }
        }

        private int TrackHeight
        {
            get { return Math.Max(0, VisibleHeight - 2 * ArrowHeight); }
        }

        private int HandleHeight
        {
            get { return Math.Min(TrackHeight, Math.Max(MinThumbHeight, TrackHeight * VisibleHeight / Math.Max(1, maximum))); }
        }
    }
}
