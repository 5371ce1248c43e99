// Stand-in for the skin-control library's basic controls (CCWin.SkinControl): each derives from the
// Windows Forms control it stands for, keeps its skin settings as properties and draws the images it is given.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    internal static class SkinPaint
    {
        /// <summary>The image for the mouse state: pressed, hovered or normal, falling back to normal.</summary>
        public static Image Pick(ControlState state, Image normal, Image mouse, Image down)
        {
            if (state == ControlState.Pressed && down != null) return down;
            if ((state == ControlState.Hover || state == ControlState.Pressed) && mouse != null) return mouse;
            return normal;
        }
    }

    public class SkinButton : Button
    {
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public bool InheritColor { get; set; }
        public DrawStyle DrawType { get; set; } = DrawStyle.Img;
        public Color BaseColor { get; set; } = Color.FromArgb(51, 161, 224);
        public Rectangle BackRectangle { get; set; } = new Rectangle(10, 10, 10, 10);
        public Size ImageSize { get; set; } = new Size(18, 18);
        public bool Create { get; set; }
        public bool Palace { get; set; }
        public bool ForeColorSuit { get; set; }
        public Color GlowColor { get; set; } = Color.White;
        public RoundStyle RoundStyle { get; set; }

        private void SetState(ControlState state) { ControlState = state; Invalidate(); }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); SetState(ControlState.Hover); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); SetState(ControlState.Normal); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left) SetState(ControlState.Pressed); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); SetState(ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image back = DrawType == DrawStyle.Img ? SkinPaint.Pick(ControlState, NormlBack, MouseBack, DownBack) : null;
            if (back == null) return;
            Graphics g = e.Graphics;
            g.DrawImage(back, ClientRectangle);
            Rectangle text = ClientRectangle;
            if (Image != null)
            {
                Size s = ImageSize.IsEmpty ? Image.Size : ImageSize;
                Rectangle r = new Rectangle(4, (Height - s.Height) / 2, s.Width, s.Height);
                if (string.IsNullOrEmpty(Text)) r.X = (Width - s.Width) / 2;
                g.DrawImage(Image, r);
                if (!string.IsNullOrEmpty(Text)) text = new Rectangle(r.Right, 0, Math.Max(0, Width - r.Right), Height);
            }
            TextRenderer.DrawText(g, Text, Font, text, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class SkinLabel : Label
    {
        public ArtTextStyle ArtTextStyle { get; set; }
        public Color BorderColor { get; set; } = Color.White;
        public int BorderSize { get; set; } = 4;
    }

    public class SkinPanel : Panel
    {
        public SkinPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public bool Palace { get; set; }
        public int Radius { get; set; } = 6;
        public RoundStyle RoundStyle { get; set; }
        public Rectangle BackRectangle { get; set; } = new Rectangle(10, 10, 10, 10);

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); ControlState = ControlState.Hover; if (MouseBack != null) Invalidate(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); ControlState = ControlState.Normal; if (MouseBack != null) Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image back = SkinPaint.Pick(ControlState, NormlBack, MouseBack, DownBack);
            if (back != null) e.Graphics.DrawImage(back, ClientRectangle);
        }
    }

    public class SkinCheckBox : CheckBox
    {
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public Image SelectedDownBack { get; set; }
        public Image SelectedMouseBack { get; set; }
        public Image SelectedNormlBack { get; set; }
        public int DefaultCheckButtonWidth { get; set; } = 15;
        public bool LightEffect { get; set; }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); ControlState = ControlState.Hover; }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); ControlState = ControlState.Normal; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image box = Checked ? SkinPaint.Pick(ControlState, SelectedNormlBack, SelectedMouseBack, SelectedDownBack)
                                : SkinPaint.Pick(ControlState, NormlBack, MouseBack, DownBack);
            if (box != null)
                e.Graphics.DrawImage(box, new Rectangle(0, (Height - DefaultCheckButtonWidth) / 2, DefaultCheckButtonWidth, DefaultCheckButtonWidth));
        }
    }

    public class SkinRadioButton : RadioButton
    {
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public Image SelectedDownBack { get; set; }
        public Image SelectedMouseBack { get; set; }
        public Image SelectedNormlBack { get; set; }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); ControlState = ControlState.Hover; }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); ControlState = ControlState.Normal; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image box = Checked ? SkinPaint.Pick(ControlState, SelectedNormlBack, SelectedMouseBack, SelectedDownBack)
                                : SkinPaint.Pick(ControlState, NormlBack, MouseBack, DownBack);
            if (box != null) e.Graphics.DrawImage(box, new Rectangle(0, (Height - 15) / 2, 15, 15));
        }
    }

    public class SkinComboBox : ComboBox
    {
        public string WaterText { get; set; }
    }

    public class SkinPictureBox : PictureBox
    {
    }

    public class SkinProgressBar : ProgressBar
    {
        public SkinProgressBar()
        {
            // The skinned bar draws itself, so it may sit on a transparent background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image Back { get; set; }
        public Image BarBack { get; set; }
        public Color Border { get; set; }
        public string FormatString { get; set; }
        public Color TrackBack { get; set; }
    }

    public class SkinNumericUpDown : NumericUpDown
    {
    }

    public class SkinDataGridView : DataGridView
    {
        public Color ColumnSelectForeColor { get; set; }
    }

    /// <summary>A text box that shows a grey hint (WaterText) while it is empty and unfocused.</summary>
    public class SkinWaterTextBox : TextBox
    {
        private string waterText = "";

        public string WaterText
        {
            get { return waterText; }
            set { waterText = value ?? ""; Invalidate(); }
        }

        public Color WaterColor { get; set; } = Color.FromArgb(127, 127, 127);

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && waterText.Length > 0 && TextLength == 0 && !Focused && IsHandleCreated)
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, waterText, Font, ClientRectangle, WaterColor, TextFormatFlags.Left | TextFormatFlags.Top);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }

    /// <summary>A bordered container whose inner text box is SkinTxt, with an optional icon at its right.</summary>
    [DefaultEvent("IconClick")]
    public class SkinTextBox : Panel
    {
        private readonly SkinWaterTextBox skinTxt = new SkinWaterTextBox();

        public event EventHandler IconClick;

        public SkinTextBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            Padding = new Padding(5);
            skinTxt.BorderStyle = BorderStyle.None;
            skinTxt.Dock = DockStyle.Fill;
            Controls.Add(skinTxt);
        }

        public SkinWaterTextBox SkinTxt { get { return skinTxt; } }
        public Image Icon { get; set; }
        public bool IconIsButton { get; set; }
        public ControlState IconMouseState { get; set; }
        public Image MouseBack { get; set; }
        public ControlState MouseState { get; set; }
        public Image NormlBack { get; set; }

        public override string Text
        {
            get { return skinTxt.Text; }
            set { skinTxt.Text = value; }
        }

        private Rectangle IconRect
        {
            get
            {
                if (Icon == null) return Rectangle.Empty;
                return new Rectangle(Width - Icon.Width - 4, (Height - Icon.Height) / 2, Icon.Width, Icon.Height);
            }
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); MouseState = ControlState.Hover; Invalidate(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); MouseState = ControlState.Normal; IconMouseState = ControlState.Normal; Invalidate(); }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool onIcon = IconIsButton && IconRect.Contains(e.Location);
            Cursor = onIcon ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (IconIsButton && IconRect.Contains(e.Location) && IconClick != null) IconClick(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Image back = MouseState == ControlState.Hover && MouseBack != null ? MouseBack : NormlBack;
            if (back != null) g.DrawImage(back, ClientRectangle);
            else
            {
                g.FillRectangle(Brushes.White, ClientRectangle);
                using (var pen = new Pen(MouseState == ControlState.Hover ? Color.FromArgb(51, 161, 224) : Color.FromArgb(180, 180, 180)))
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            if (Icon != null) g.DrawImage(Icon, IconRect);
        }
    }

    /// <summary>A check-box tree: checking a node checks its sub-nodes; a node with any checked
    /// sub-node counts as checked (its mixed state).</summary>
    public class TriStateTreeView : TreeView
    {
        public enum TriStateStyles { Standard, Installer }

        private bool updating;

        public TriStateTreeView() { CheckBoxes = true; }

        public TriStateStyles TriStateStyleProperty { get; set; }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (updating) return;
            updating = true;
            try
            {
                SetChildren(e.Node, e.Node.Checked);
                for (TreeNode p = e.Node.Parent; p != null; p = p.Parent)
                {
                    bool any = false;
                    foreach (TreeNode c in p.Nodes) any |= c.Checked;
                    p.Checked = any;
                }
            }
            finally { updating = false; }
        }

        private static void SetChildren(TreeNode node, bool value)
        {
            foreach (TreeNode c in node.Nodes) { c.Checked = value; SetChildren(c, value); }
        }
    }
}
