using System.Drawing;

namespace ESPlus.Serialization
{
    /// <summary>
    /// 一个简化的字体，该字体可被序列化与反序列化
    /// </summary>
    public class SimpleFont
    {
        private string fontFamily;
        public string FontFamily
        {
            get { return fontFamily; }
            set { fontFamily = value; }
        }
        private float size;
        public float Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// Kept as the integer value of the System.Drawing FontStyle flags, so combined styles such
        /// as bold and italic survive a round trip.
        /// </summary>
        private int fontStyle;
        public int FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; }
        }


        public SimpleFont()
        {

        }

        public SimpleFont(Font font)
        {
            // Only the family name, size and style are copied; the size is read in the source
            // font's unit.
            FontFamily = font.FontFamily.Name;
            Size = font.Size;
            FontStyle = (int)font.Style;
        }


        public Font GetFont()
        {
            // Builds a new Font on every call, which the caller must dispose.
            Font f = new Font(FontFamily, Size, (FontStyle)this.FontStyle);
            return f;
        }
    }
}
