// Stand-in for the skin-control library's tab control, animator and animation settings and its
// key pad (CCWin.SkinControl.SkinTabControl, SkinAnimator, Animation, PassKey).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>Settings of one transition; the stand-in shows controls without animating them.</summary>
    public class Animation
    {
        public bool AnimateOnlyDifferences { get; set; }
        public PointF BlindCoeff { get; set; }
        public float LeafCoeff { get; set; }
        public float MaxTime { get; set; } = 1f;
        public float MinTime { get; set; }
        public PointF MosaicCoeff { get; set; }
        public PointF MosaicShift { get; set; }
        public int MosaicSize { get; set; }
        public Padding Padding { get; set; }
        public float RotateCoeff { get; set; }
        public float RotateLimit { get; set; }
        public PointF ScaleCoeff { get; set; }
        public PointF SlideCoeff { get; set; }
        public float TimeCoeff { get; set; }
        public float TransparencyCoeff { get; set; }
    }

    public class SkinAnimator : Component
    {
        public SkinAnimator(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public AnimationType AnimationType { get; set; }
        public Cursor Cursor { get; set; }
        public Animation DefaultAnimation { get; set; }

        /// <summary>Sets the decoration drawn while the control is animated; none is drawn, so this only checks its argument.</summary>
        public void SetDecoration(Control control, DecorationType decoration)
        {
            if (control == null) throw new ArgumentNullException("control");
        }
    }

    /// <summary>A tab control that draws its tab headers with the page images it is given.</summary>
    public class SkinTabControl : TabControl
    {
        public enum ePageImagePosition { Left, Right, Top, Bottom }

        public SkinTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public Animation Animation { get; set; }
        public bool AnimationStart { get; set; }
        public AnimationType AnimatorType { get; set; }
        public Rectangle CloseRect { get; set; } = new Rectangle(2, 2, 12, 12);
        public Image PageArrowDown { get; set; }
        public Image PageArrowHover { get; set; }
        public Image PageCloseHover { get; set; }
        public Image PageCloseNormal { get; set; }
        public Image PageDown { get; set; }
        public Image PageHover { get; set; }
        public ePageImagePosition PageImagePosition { get; set; }
        public Image PageNorml { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabPages.Count) return;
            TabPage page = TabPages[e.Index];
            Image back = e.Index == SelectedIndex ? (PageDown ?? PageNorml) : PageNorml;
            if (back != null) e.Graphics.DrawImage(back, e.Bounds);
            else e.Graphics.FillRectangle(e.Index == SelectedIndex ? SystemBrushes.Window : SystemBrushes.Control, e.Bounds);
            Rectangle text = e.Bounds;
            if (ImageList != null && page.ImageIndex >= 0 && page.ImageIndex < ImageList.Images.Count)
            {
                Image icon = ImageList.Images[page.ImageIndex];
                int y = e.Bounds.Y + (e.Bounds.Height - icon.Height) / 2;
                if (PageImagePosition == ePageImagePosition.Right)
                {
                    e.Graphics.DrawImage(icon, e.Bounds.Right - icon.Width - 2, y);
                    text.Width -= icon.Width + 2;
                }
                else
                {
                    e.Graphics.DrawImage(icon, e.Bounds.X + 2, y);
                    text.X += icon.Width + 2;
                    text.Width -= icon.Width + 2;
                }
            }
            TextRenderer.DrawText(e.Graphics, page.Text, Font, text, page.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>An on-screen key pad that types into the given text box; closes when it loses focus.</summary>
    public class PassKey : Form
    {
        private readonly TextBox target;
        private bool shift;

        public PassKey(int x, int y, TextBox target)
        {
            this.target = target;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(x, y);
            BackColor = Color.FromArgb(225, 238, 250);
            string[] rows = { "1234567890", "qwertyuiop", "asdfghjkl", "zxcvbnm" };
            const int key = 24;
            for (int r = 0; r < rows.Length; r++)
                for (int i = 0; i < rows[r].Length; i++)
                    AddKey(rows[r][i].ToString(), new Rectangle(4 + i * key + r * key / 2, 4 + r * key, key - 2, key - 2));
            AddKey("Shift", new Rectangle(4, 4 + 4 * key, key * 3 - 2, key - 2));
            AddKey("←", new Rectangle(4 + key * 3, 4 + 4 * key, key * 3 - 2, key - 2));
            AddKey("OK", new Rectangle(4 + key * 6, 4 + 4 * key, key * 4 - 2, key - 2));
            ClientSize = new Size(8 + key * 10, 8 + key * 5);
        }

        private void AddKey(string text, Rectangle bounds)
        {
            var b = new Button { Text = text, Bounds = bounds, FlatStyle = FlatStyle.Flat, TabStop = false, Margin = Padding.Empty };
            b.Click += (s, e) => Press(text);
            Controls.Add(b);
        }

        private void Press(string key)
        {
            if (key == "OK") { Close(); return; }
            if (key == "Shift")
            {
                shift = !shift;
                foreach (Control c in Controls)
                    if (c.Text.Length == 1 && char.IsLetter(c.Text[0]))
                        c.Text = shift ? c.Text.ToUpperInvariant() : c.Text.ToLowerInvariant();
                return;
            }
            if (target == null) return;
            if (key == "←")
            {
                if (target.SelectionLength > 0) target.SelectedText = "";
                else if (target.SelectionStart > 0)
                {
                    int at = target.SelectionStart - 1;
                    target.Text = target.Text.Remove(at, 1);
                    target.SelectionStart = at;
                }
                return;
            }
            target.SelectedText = shift ? key.ToUpperInvariant() : key;
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Close();
        }
    }
}
