// Stand-in for the skin-control library's menus and tool strips (CCWin.SkinControl.SkinContextMenuStrip,
// SkinToolStrip): the colour settings are properties, drawn by a small renderer.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>The colours the skin renderer reads from its strip.</summary>
    internal interface ISkinStripColors
    {
        Color Back { get; }
        Color Fore { get; }
        Color HoverFore { get; }
        Color ItemHover { get; }
        Color ItemPressed { get; }
        Color ItemBorder { get; }
        bool ItemBorderShow { get; }
        Color ItemSplitter { get; }
        Color Arrow { get; }
        Color TitleColor { get; }
        Color DropDownImageSeparator { get; }
    }

    internal class SkinStripRenderer : ToolStripProfessionalRenderer
    {
        private readonly ISkinStripColors c;

        public SkinStripRenderer(ISkinStripColors colors) { c = colors; RoundedEdges = false; }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
                using (var b = new SolidBrush(c.Back)) e.Graphics.FillRectangle(b, e.AffectedBounds);
            else
                base.OnRenderToolStripBackground(e);
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (var b = new SolidBrush(c.TitleColor)) e.Graphics.FillRectangle(b, e.AffectedBounds);
            using (var p = new Pen(c.DropDownImageSeparator))
                e.Graphics.DrawLine(p, e.AffectedBounds.Right - 1, e.AffectedBounds.Top, e.AffectedBounds.Right - 1, e.AffectedBounds.Bottom);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Selected && !e.Item.Pressed) { base.OnRenderMenuItemBackground(e); return; }
            Rectangle r = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height - 1);
            using (var b = new SolidBrush(e.Item.Pressed ? c.ItemPressed : c.ItemHover)) e.Graphics.FillRectangle(b, r);
            if (c.ItemBorderShow) using (var p = new Pen(c.ItemBorder)) e.Graphics.DrawRectangle(p, r);
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = e.Item.Selected ? c.HoverFore : c.Fore;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            int y = e.Item.Height / 2;
            using (var p = new Pen(c.ItemSplitter)) e.Graphics.DrawLine(p, 30, y, e.Item.Width - 2, y);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = c.Arrow;
            base.OnRenderArrow(e);
        }
    }

    public class SkinContextMenuStrip : ContextMenuStrip, ISkinStripColors
    {
        public SkinContextMenuStrip() { Renderer = new SkinStripRenderer(this); }

        public Color Arrow { get; set; } = Color.Black;
        public Color Back { get; set; } = Color.White;
        public int BackRadius { get; set; } = 4;
        public Color Base { get; set; } = Color.FromArgb(105, 200, 254);
        public Color DropDownImageSeparator { get; set; } = Color.FromArgb(197, 197, 197);
        public Color Fore { get; set; } = Color.Black;
        public Color HoverFore { get; set; } = Color.White;
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; } = Color.FromArgb(60, 148, 212);
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; } = Color.FromArgb(60, 148, 212);
        public Color ItemPressed { get; set; } = Color.FromArgb(60, 148, 212);
        public int ItemRadius { get; set; } = 4;
        public RoundStyle ItemRadiusStyle { get; set; }
        public Color ItemSplitter { get; set; } = Color.FromArgb(197, 197, 197);
        public RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; } = Color.FromArgb(209, 228, 236);
        public int TitleRadius { get; set; } = 4;
        public RoundStyle TitleRadiusStyle { get; set; }
    }

    public class SkinToolStrip : ToolStrip, ISkinStripColors
    {
        public SkinToolStrip() { Renderer = new SkinStripRenderer(this); }

        public Color Arrow { get; set; } = Color.Black;
        public Color Back { get; set; } = Color.White;
        public int BackRadius { get; set; } = 4;
        public Rectangle BackRectangle { get; set; } = new Rectangle(10, 10, 10, 10);
        public Color Base { get; set; } = Color.FromArgb(105, 200, 254);
        public Color BaseFore { get; set; } = Color.Black;
        public bool BaseForeAnamorphosis { get; set; }
        public int BaseForeAnamorphosisBorder { get; set; } = 4;
        public Color BaseForeAnamorphosisColor { get; set; } = Color.White;
        public Point BaseForeOffset { get; set; }
        public Color BaseHoverFore { get; set; } = Color.White;
        public bool BaseItemAnamorphosis { get; set; }
        public Color BaseItemBorder { get; set; } = Color.FromArgb(60, 148, 212);
        public bool BaseItemBorderShow { get; set; }
        public Image BaseItemDown { get; set; }
        public Color BaseItemHover { get; set; } = Color.FromArgb(60, 148, 212);
        public Image BaseItemMouse { get; set; }
        public Color BaseItemPressed { get; set; } = Color.FromArgb(60, 148, 212);
        public int BaseItemRadius { get; set; } = 4;
        public RoundStyle BaseItemRadiusStyle { get; set; }
        public Color BaseItemSplitter { get; set; } = Color.FromArgb(60, 148, 212);
        public Color DropDownImageSeparator { get; set; } = Color.FromArgb(197, 197, 197);
        public Color Fore { get; set; } = Color.Black;
        public Color HoverFore { get; set; } = Color.White;
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; } = Color.FromArgb(60, 148, 212);
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; } = Color.FromArgb(60, 148, 212);
        public Color ItemPressed { get; set; } = Color.FromArgb(60, 148, 212);
        public int ItemRadius { get; set; } = 4;
        public RoundStyle ItemRadiusStyle { get; set; }
        public Color ItemSplitter { get; set; } = Color.FromArgb(197, 197, 197);
        public RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; } = Color.FromArgb(209, 228, 236);
        public int TitleRadius { get; set; } = 4;
        public RoundStyle TitleRadiusStyle { get; set; }
    }
}
