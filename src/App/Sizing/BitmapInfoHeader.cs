using System.Drawing;
using System.Runtime.InteropServices;

namespace App.Sizing
{
    /// <summary>
    /// Layout of a 24-bit uncompressed bitmap header.
    /// </summary>
    internal struct BitmapInfoHeader
    {
        public int HeaderSize;

        public int Width;

        public int Height;

        public short Planes;

        public short BitCount;

        public int Compression;

        public int ImageSize;

        public int XPelsPerMeter;

        public int YPelsPerMeter;

        public int ClrUsed;

        public int ClrImportant;

        public static BitmapInfoHeader FromSize(Size size)
        {
            BitmapInfoHeader result = default(BitmapInfoHeader);
            result.Width = size.Width;
            result.Height = size.Height;
            result.BitCount = 24;
            // Marshalled size of this struct: nine ints and two shorts make 40 bytes.
            result.HeaderSize = Marshal.SizeOf(result);
            result.Compression = 0;
            result.Planes = 1;
            // Three bytes per pixel, computed in int: 640 x 480 gives 921,600.
            result.ImageSize = size.Width * size.Height * result.BitCount / 8;
            result.XPelsPerMeter = 0;
            result.YPelsPerMeter = 0;
            result.ClrUsed = 0;
            result.ClrImportant = 0;
            return result;
        }
    }
}
