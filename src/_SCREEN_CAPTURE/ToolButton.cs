// Stands in for the lost flat tool-bar button of the screenshot tool: an image (and optional text)
// that can stay pressed; a single-select button releases the other single-select buttons beside it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _SCREEN_CAPTURE
{
    public class ToolButton : Control
    {
        private bool isSelected;
        private bool hover;

        public ToolButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        /// <summary>The picture drawn at the left of the button.</summary>
        public Image BtnImage { get; set; }

        /// <summary>Whether a click leaves the button pressed (a tool) rather than just clicking it.</summary>
        public bool IsSelectButton { get; set; }

        /// <summary>Whether pressing it releases the other single-select buttons on the same parent.</summary>
        public bool IsSingleSelectedButton { get; set; }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected == value) return;
                isSelected = value;
                if (value && IsSingleSelectedButton && Parent != null)
                {
                    foreach (Control c in Parent.Controls)
                    {
                        ToolButton other = c as ToolButton;
                        if (other != null && other != this && other.IsSingleSelectedButton)
                            other.IsSelected = false;
                    }
                }
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // A single-select button stays pressed when clicked again; a plain tool toggles.
            if (IsSelectButton)
                IsSelected = IsSingleSelectedButton ? true : !IsSelected;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnTextChanged(EventArgs e) { Invalidate(); base.OnTextChanged(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            if (isSelected || hover)
            {
                using (SolidBrush b = new SolidBrush(isSelected ? Color.FromArgb(120, 51, 153, 255) : Color.FromArgb(60, 51, 153, 255)))
                    g.FillRectangle(b, r);
                g.DrawRectangle(Pens.SteelBlue, r);
            }
            int x = 2;
            if (BtnImage != null)
            {
                g.DrawImage(BtnImage, x, (Height - BtnImage.Height) / 2, BtnImage.Width, BtnImage.Height);
                x += BtnImage.Width + 2;
            }
            if (!string.IsNullOrEmpty(Text))
            {
                Rectangle tr = new Rectangle(x, 0, Math.Max(0, Width - x), Height);
                TextRenderer.DrawText(g, Text, Font, tr, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            base.OnPaint(e);
        }
    }
}
