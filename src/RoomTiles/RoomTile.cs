using System.Drawing;
using ItemStrip;
using System.Windows.Forms;
namespace RoomTiles
{
    internal partial class RoomTile
    {
        private ItemListControl roomControl;
        private bool isSelected;
        private string roomId;
        private string note;
        private string title;
        private Image icon;
        private Rectangle bounds;
        public ItemListControl GetRoomControl()
        {
            return this.roomControl;
        }
        public void SetRoomControl(ItemListControl a)
        {
            this.roomControl = a;
        }
        public void Paint(Graphics a)
        {
            // Icon is 32x32, 2 px from the left edge and centred vertically: bounds (0,10,200,40)
            // place it at (2,14). Heights under 32 give a negative offset.
            Rectangle rectangle = new Rectangle(this.GetBounds().X + 2, this.GetBounds().Y + (this.GetBounds().Height - 32) / 2, 32, 32);
            if (this.GetIcon() != null)
            {
                a.DrawImage(this.GetIcon(), rectangle);
            }
            else
            {
                a.DrawImage(VeldeLia.Properties.Resources.LoadBitmap160214(), rectangle);
            }
            // Text column starts 4 px right of the icon and 4 px below the top, runs to the right
            // edge, and each line is 20 px tall.
            Rectangle rectangle2 = new Rectangle(rectangle.Right + 4, this.GetBounds().Y + 4, this.GetBounds().Right - rectangle.Right - 4, 20);
            // The room control must be set before painting because its font is read here. This
            // copy is disposed in the finally block.
            Font font = new Font(this.GetRoomControl().Font, FontStyle.Regular);
            try
            {
                TextRenderer.DrawText(a, this.GetTitle(), font, rectangle2, Color.Black, TextFormatFlags.EndEllipsis);
                rectangle2.Y += 20;
                a.DrawString(Resources3.StringTable.GetString(85940) + this.RoomID, font, Brushes.DarkGray, rectangle2);
            }
            finally
            {
                if (font != null)
                {
                    font.Dispose();
                }
            }
            if (this.GetIsSelected())
            {
                // Shrinking by 1 keeps the one-pixel frame inside the bounds. Drawing it last puts
                // it over the icon and text.
                a.DrawRectangle(Pens.Black, Rectangle.Inflate(this.GetBounds(), -1, -1));
            }
        }
        public bool GetIsSelected()
        {
            return this.isSelected;
        }
        public void SetIsSelected(bool a)
        {
            this.isSelected = a;
        }
        public string RoomID
        {
            get
            {
                return this.roomId;
            }
            set
            {
                this.roomId = value;
            }
        }
        public string GetNote()
        {
            return this.note;
        }
        public void SetNote(string a)
        {
            this.note = a;
        }
        public string GetTitle()
        {
            return this.title;
        }
        public void SetTitle(string a)
        {
            this.title = a;
        }
        public Image GetIcon()
        {
             return this.icon;
        }
        public void SetIcon(Image a)
        {
            this.icon = a;
        }
        public Rectangle GetBounds()
        {
            return this.bounds;
        }
        public void SetBounds(Rectangle a)
        {
            this.bounds = a;
        }
        partial void InitializeInstance(RoomTile instance);

        public RoomTile()
        {
            Bootstrap5.StartupHelper.Run2();
            InitializeInstance(this);
        }
    }
}
