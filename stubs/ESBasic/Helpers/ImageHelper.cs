// Stand-in for the ESBasic library: image conversions.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ESBasic.Helpers
{
    public static class ImageHelper
    {
        /// <summary>The image as bytes in its own format (PNG for in-memory bitmaps); null for null.</summary>
        public static byte[] Convert(Image img)
        {
            if (img == null) return null;
            ImageFormat format = img.RawFormat;
            if (format == null || format.Guid == ImageFormat.MemoryBmp.Guid) format = ImageFormat.Png;
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    img.Save(ms, format);
                }
                catch (Exception)
                {
                    ms.SetLength(0);
                    img.Save(ms, ImageFormat.Png);
                }
                return ms.ToArray();
            }
        }

        /// <summary>The image the bytes hold; null for null or empty bytes.</summary>
        public static Image Convert(byte[] buff)
        {
            if (buff == null || buff.Length == 0) return null;
            using (MemoryStream ms = new MemoryStream(buff))
            using (Image loaded = Image.FromStream(ms))
            {
                return new Bitmap(loaded);
            }
        }

        /// <summary>A size x size icon drawn from the image (a 32-bit icon built in memory).</summary>
        public static Icon ConvertToIcon(Image img, int size)
        {
            using (Bitmap bmp = new Bitmap(size, size, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(img, 0, 0, size, size);
                }
                int maskStride = ((size + 31) / 32) * 4;
                int imageSize = 40 + size * size * 4 + maskStride * size;
                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter w = new BinaryWriter(ms))
                {
                    w.Write((short)0); w.Write((short)1); w.Write((short)1);
                    w.Write((byte)(size >= 256 ? 0 : size)); w.Write((byte)(size >= 256 ? 0 : size));
                    w.Write((byte)0); w.Write((byte)0); w.Write((short)1); w.Write((short)32);
                    w.Write(imageSize); w.Write(22);
                    w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
                    w.Write(0); w.Write(size * size * 4); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                    for (int y = size - 1; y >= 0; y--)
                    {
                        for (int x = 0; x < size; x++) w.Write(bmp.GetPixel(x, y).ToArgb());
                    }
                    w.Write(new byte[maskStride * size]);
                    w.Flush();
                    ms.Position = 0;
                    return new Icon(ms);
                }
            }
        }

        /// <summary>A grey-scale copy of the image.</summary>
        public static Image ConvertToGrey(Image img)
        {
            Bitmap grey = new Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb);
            ColorMatrix matrix = new ColorMatrix(new float[][]
            {
                new float[] { 0.299f, 0.299f, 0.299f, 0, 0 },
                new float[] { 0.587f, 0.587f, 0.587f, 0, 0 },
                new float[] { 0.114f, 0.114f, 0.114f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            });
            using (ImageAttributes attributes = new ImageAttributes())
            using (Graphics g = Graphics.FromImage(grey))
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attributes);
            }
            return grey;
        }
    }
}
