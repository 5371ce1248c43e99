// Stand-in for the skin-control library's skinned form (CCWin.CCSkinMain), its system buttons and MessageBoxEx.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;

namespace CCWin
{
    /// <summary>A borderless form that draws its own back image, caption and system buttons.</summary>
    public class CCSkinMain : Form
    {
        public delegate void SysBottomEventHandler(object sender, SysButtonEventArgs e);

        public event SysBottomEventHandler SysBottomClick;

        private readonly CustomSysButtonCollection controlBoxs;
        private readonly CmSysButton sysClose = new CmSysButton { Name = "close" };
        private readonly CmSysButton sysMax = new CmSysButton { Name = "max" };
        private readonly CmSysButton sysMin = new CmSysButton { Name = "min" };
        private CmSysButton hot, pressed;
        private Point dragCursor, dragOrigin;
        private Size dragSize;
        private int dragMode; // 0 none, 1 move, 2 resize right, 3 resize bottom, 4 resize corner
        private ToolTip tip;

        public CCSkinMain()
        {
            controlBoxs = new CustomSysButtonCollection(this);
            FormBorderStyle = FormBorderStyle.None;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            CaptionHeight = 24;
            Mobile = MobileStyle.Mobile;
            ShowDrawIcon = true;
            ShowBorder = true;
            CanResize = true;
        }

        public Image Back { get; set; }
        public Image BackPalace { get; set; }
        public bool BackToColor { get; set; }
        public Image BorderPalace { get; set; }
        public Image CloseDownBack { get; set; }
        public Image CloseMouseBack { get; set; }
        public Image CloseNormlBack { get; set; }
        public Image MaxDownBack { get; set; }
        public Image MaxMouseBack { get; set; }
        public Image MaxNormlBack { get; set; }
        public Image MiniDownBack { get; set; }
        public Image MiniMouseBack { get; set; }
        public Image MiniNormlBack { get; set; }
        public Image RestoreDownBack { get; set; }
        public Image RestoreMouseBack { get; set; }
        public Image RestoreNormlBack { get; set; }
        public bool ShowDrawIcon { get; set; }
        public bool CanResize { get; set; }
        public TitleType EffectCaption { get; set; }
        public int EffectWidth { get; set; }
        public bool Shadow { get; set; }
        public bool ShowBorder { get; set; }
        public bool Special { get; set; }
        public MobileStyle Mobile { get; set; }
        public int CaptionHeight { get; set; }
        public Font CaptionFont { get; set; }

        /// <summary>The custom system buttons, drawn left of minimize/maximize/close.</summary>
        public CustomSysButtonCollection ControlBoxs { get { return controlBoxs; } }

        public CustomSysButtonCollection SysButtonItems { get { return controlBoxs; } }

        /// <summary>Places the standard and custom system buttons from the top right corner leftwards.</summary>
        private CmSysButton[] LayoutSysButtons()
        {
            var list = new System.Collections.Generic.List<CmSysButton>();
            if (ControlBox) list.Add(sysClose);
            if (ControlBox && MaximizeBox) list.Add(sysMax);
            if (ControlBox && MinimizeBox) list.Add(sysMin);
            list.AddRange(controlBoxs);
            int x = ClientSize.Width - (ShowBorder ? 1 : 0);
            foreach (CmSysButton b in list)
            {
                Image img = ImageOf(b, ControlBoxState.Normal);
                Size s = img != null ? img.Size : (b.Bounds.Width > 0 ? b.Bounds.Size : new Size(28, 20));
                x -= s.Width;
                b.Bounds = new Rectangle(x, b == sysClose || b == sysMax || b == sysMin ? 0 : Math.Max(0, b.Bounds.Y), s.Width, s.Height);
            }
            return list.ToArray();
        }

        private Image ImageOf(CmSysButton b, ControlBoxState state)
        {
            Image n, m, d;
            if (b == sysClose) { n = CloseNormlBack; m = CloseMouseBack; d = CloseDownBack; }
            else if (b == sysMax && WindowState == FormWindowState.Maximized) { n = RestoreNormlBack; m = RestoreMouseBack; d = RestoreDownBack; }
            else if (b == sysMax) { n = MaxNormlBack; m = MaxMouseBack; d = MaxDownBack; }
            else if (b == sysMin) { n = MiniNormlBack; m = MiniMouseBack; d = MiniDownBack; }
            else { n = b.SysButtonNorml; m = b.SysButtonMouse; d = b.SysButtonDown; }
            if (state == ControlBoxState.Pressed && d != null) return d;
            if (state != ControlBoxState.Normal && m != null) return m;
            return n;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight));
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (BackPalace != null) e.Graphics.DrawImage(BackPalace, ClientRectangle);
            if (Back != null) e.Graphics.DrawImage(Back, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int x = 6;
            if (ShowDrawIcon && ShowIcon && Icon != null)
            {
                g.DrawIcon(Icon, new Rectangle(x, (CaptionHeight - 16) / 2, 16, 16));
                x += 20;
            }
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text, CaptionFont ?? Font, new Rectangle(x, 0, Math.Max(0, ClientSize.Width - x), CaptionHeight), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            foreach (CmSysButton b in LayoutSysButtons())
            {
                b.BoxState = b == pressed ? ControlBoxState.Pressed : b == hot ? ControlBoxState.Hover : ControlBoxState.Normal;
                Image img = ImageOf(b, b.BoxState);
                if (img != null) { g.DrawImage(img, b.Bounds); continue; }
                if (b.BoxState != ControlBoxState.Normal)
                    using (var br = new SolidBrush(Color.FromArgb(60, Color.White))) g.FillRectangle(br, b.Bounds);
                string glyph = b == sysClose ? "×" : b == sysMax ? (WindowState == FormWindowState.Maximized ? "❐" : "□") : b == sysMin ? "_" : "▾";
                TextRenderer.DrawText(g, glyph, Font, b.Bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            if (ShowBorder)
            {
                Rectangle r = new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                if (BorderPalace != null)
                {
                    // The border image's outer rim framed around the form, two pixels wide.
                    Rectangle s = new Rectangle(Point.Empty, BorderPalace.Size);
                    g.DrawImage(BorderPalace, new Rectangle(0, 0, ClientSize.Width, 2), new Rectangle(0, 0, s.Width, 2), GraphicsUnit.Pixel);
                    g.DrawImage(BorderPalace, new Rectangle(0, ClientSize.Height - 2, ClientSize.Width, 2), new Rectangle(0, s.Height - 2, s.Width, 2), GraphicsUnit.Pixel);
                    g.DrawImage(BorderPalace, new Rectangle(0, 0, 2, ClientSize.Height), new Rectangle(0, 0, 2, s.Height), GraphicsUnit.Pixel);
                    g.DrawImage(BorderPalace, new Rectangle(ClientSize.Width - 2, 0, 2, ClientSize.Height), new Rectangle(s.Width - 2, 0, 2, s.Height), GraphicsUnit.Pixel);
                }
                else
                    using (var pen = new Pen(Color.FromArgb(120, Color.Black))) g.DrawRectangle(pen, r);
            }
        }

        private CmSysButton ButtonAt(Point p)
        {
            foreach (CmSysButton b in LayoutSysButtons())
                if (b.Bounds.Contains(p)) return b;
            return null;
        }

        private int ResizeZone(Point p)
        {
            if (!CanResize || WindowState != FormWindowState.Normal) return 0;
            bool right = p.X >= ClientSize.Width - 5, bottom = p.Y >= ClientSize.Height - 5;
            return right && bottom ? 4 : right ? 2 : bottom ? 3 : 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            pressed = ButtonAt(e.Location);
            if (pressed != null) { Invalidate(); return; }
            int zone = ResizeZone(e.Location);
            if (zone == 0 && WindowState == FormWindowState.Normal &&
                (Mobile == MobileStyle.Mobile || (Mobile == MobileStyle.TitleMobile && e.Y < CaptionHeight)))
                zone = 1;
            dragMode = zone;
            dragCursor = Cursor.Position;
            dragOrigin = Location;
            dragSize = Size;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragMode != 0)
            {
                Point c = Cursor.Position;
                int dx = c.X - dragCursor.X, dy = c.Y - dragCursor.Y;
                if (dragMode == 1) Location = new Point(dragOrigin.X + dx, dragOrigin.Y + dy);
                else Size = new Size(dragMode == 3 ? dragSize.Width : dragSize.Width + dx, dragMode == 2 ? dragSize.Height : dragSize.Height + dy);
                return;
            }
            int zone = ResizeZone(e.Location);
            Cursor = zone == 4 ? Cursors.SizeNWSE : zone == 2 ? Cursors.SizeWE : zone == 3 ? Cursors.SizeNS : Cursors.Default;
            CmSysButton now = ButtonAt(e.Location);
            if (now != hot)
            {
                hot = now;
                if (tip == null) tip = new ToolTip();
                tip.SetToolTip(this, hot != null ? hot.ToolTip : null);
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hot != null) { hot = null; Invalidate(); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragMode = 0;
            CmSysButton b = pressed;
            pressed = null;
            if (b == null) return;
            Invalidate();
            if (!b.Bounds.Contains(e.Location)) return;
            if (b == sysClose) Close();
            else if (b == sysMax) WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            else if (b == sysMin) WindowState = FormWindowState.Minimized;
            else if (SysBottomClick != null) SysBottomClick(this, new SysButtonEventArgs(b));
        }
    }

    /// <summary>A custom system button drawn in the caption of a CCSkinMain.</summary>
    public class CmSysButton
    {
        public Rectangle Bounds { get; set; }
        public Point Location
        {
            get { return Bounds.Location; }
            set { Bounds = new Rectangle(value, Bounds.Size); }
        }
        public ControlBoxState BoxState { get; set; }
        public string Name { get; set; }
        public CCSkinMain OwnerForm { get; set; }
        public Image SysButtonDown { get; set; }
        public Image SysButtonMouse { get; set; }
        public Image SysButtonNorml { get; set; }
        public string ToolTip { get; set; }
    }

    public class CustomSysButtonCollection : Collection<CmSysButton>
    {
        private readonly CCSkinMain owner;

        public CustomSysButtonCollection(CCSkinMain owner) { this.owner = owner; }

        public void AddRange(CmSysButton[] buttons)
        {
            foreach (CmSysButton b in buttons) Add(b);
        }

        protected override void InsertItem(int index, CmSysButton item)
        {
            if (item.OwnerForm == null) item.OwnerForm = owner;
            base.InsertItem(index, item);
            owner.Invalidate();
        }
    }

    /// <summary>Message box of the skin library; shows the standard Windows Forms message box.</summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }
    }
}

namespace CCWin.SkinControl
{
    public class SysButtonEventArgs : EventArgs
    {
        public SysButtonEventArgs(CmSysButton sysButton) { SysButton = sysButton; }

        public CmSysButton SysButton { get; private set; }
    }
}
