// Stands in for the lost colour picker of the screenshot tool: the current colour on the left and a
// grid of swatches; a click on a swatch makes it the current colour.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _SCREEN_CAPTURE
{
    public class ColorBox : Control
    {
        private static readonly Color[] Swatches = new Color[]
        {
            Color.Black, Color.Gray, Color.Maroon, Color.Olive, Color.Green, Color.Teal, Color.Navy, Color.Purple,
            Color.White, Color.Silver, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta
        };
        private const int Cell = 14;
        private const int Left0 = 36;
        private Color selectedColor = Color.Red;

        public ColorBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>The colour new drawing uses.</summary>
        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                selectedColor = value;
                Invalidate();
            }
        }

        private Rectangle SwatchRect(int i)
        {
            int top = (Height - 2 * Cell - 2) / 2;
            return new Rectangle(Left0 + (i % 8) * (Cell + 2), top + (i / 8) * (Cell + 2), Cell, Cell);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            for (int i = 0; i < Swatches.Length; i++)
            {
                if (SwatchRect(i).Contains(e.Location))
                {
                    SelectedColor = Swatches[i];
                    break;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int size = 2 * Cell + 2;
            Rectangle current = new Rectangle(4, (Height - size) / 2, size, size);
            using (SolidBrush b = new SolidBrush(selectedColor))
                g.FillRectangle(b, current);
            g.DrawRectangle(Pens.DimGray, current);
            for (int i = 0; i < Swatches.Length; i++)
            {
                Rectangle r = SwatchRect(i);
                using (SolidBrush b = new SolidBrush(Swatches[i]))
                    g.FillRectangle(b, r);
                g.DrawRectangle(Swatches[i] == selectedColor ? Pens.White : Pens.DimGray, r);
            }
            base.OnPaint(e);
        }
    }
}
