// Stands in for the lost card record of the card-table window: suit, value (3 to 17), face picture
// and its shuffled slot; the card back is shared by all cards.
using System.Drawing;

namespace ImageStrip
{
    internal class ImageRecord
    {
        private static Image sharedImage;
        private readonly int column;
        private readonly Image picture;
        private int slot;

        // The suit is given by the dealer but not read.
        public ImageRecord(int suit, int column, Image picture)
        {
            this.column = column;
            this.picture = picture;
        }

        /// <summary>Sets the card back every face-down card shows.</summary>
        public static void SetSharedImage(object image)
        {
            sharedImage = (Image)image;
        }

        /// <summary>The card back.</summary>
        public static Image CreateDefault()
        {
            return sharedImage;
        }

        /// <summary>The card's value: 3 to 15 for the suits, 16 and 17 for the jokers.</summary>
        public int GetColumn() { return this.column; }

        public Image GetPicture() { return this.picture; }

        public int GetSlot() { return this.slot; }
        public void SetSlot(int value) { this.slot = value; }
    }
}
