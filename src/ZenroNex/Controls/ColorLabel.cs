using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace ZenroNex.Controls
{
    public class ColorLabel : Control
    {
        private Color borderColor;

        public ColorLabel()
        {
            //自绘类型
            this.SetStyle(ControlStyles.UserPaint |
                        ControlStyles.OptimizedDoubleBuffer |
                        ControlStyles.ResizeRedraw |
                        ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
            this.BorderColor = Color.FromArgb(65, 173, 236);
        }
        /// <summary>
        /// Must match the colour set in the constructor, or the designer writes the default into
        /// the form's code.
        /// </summary>
        [DefaultValue(typeof(Color),"65, 173, 236")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                // Repaints so the new frame colour shows at once.
                this.Invalidate();
            }
        }
       
        protected override Size DefaultSize
        {
            get { return new Size(16, 16); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

                Graphics g;
                Rectangle rect;
            
            {
                using (SolidBrush brush = new SolidBrush(BackColor))
                {
                    rect = ClientRectangle;
                    g = e.Graphics;
                    g.FillRectangle(brush, rect);
                }
            }
            ControlPaint.DrawBorder(g, rect, BorderColor, ButtonBorderStyle.Solid);
            // Shrinks the rectangle by one pixel on every side, so the white frame sits just
            // inside the coloured one. At the default 16x16 the inner frame is 14x14, starting at
            // (1,1).
            rect.Inflate(-1, -1);
            ControlPaint.DrawBorder(g, rect, Color.White, ButtonBorderStyle.Solid);
        }
    }
   
}
