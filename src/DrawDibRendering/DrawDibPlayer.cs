// Stands in for the lost DrawDib renderer: it draws one raw bottom-up DIB frame (the layout of the
// bitmap header) from the source rectangle into the destination rectangle of a control or graphics.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Sizing;
using ESBasic;

namespace DrawDibRendering
{
    internal class DrawDibPlayer : IDisposable
    {
        private readonly BitmapInfoHeader header;
        private Rectangle sourceRect;
        private Rectangle destRect;
        private CbGeneric<Graphics> rendered;

        public DrawDibPlayer(BitmapInfoHeader header, Rectangle sourceRect, Rectangle destRect)
        {
            this.header = header;
            this.sourceRect = sourceRect;
            this.destRect = destRect;
        }

        public void AddRendered(CbGeneric<Graphics> handler)
        {
            this.rendered += handler;
        }

        public void SetRectangles(Rectangle sourceRect, Rectangle destRect)
        {
            this.sourceRect = sourceRect;
            this.destRect = destRect;
        }

        public void DrawToControl(Control control, byte[] frame)
        {
            using (Graphics g = control.CreateGraphics())
            {
                this.DrawToGraphics(g, frame);
            }
        }

        public void DrawToGraphics(Graphics g, byte[] frame)
        {
            using (Bitmap bitmap = this.ToBitmap(frame))
            {
                if (bitmap != null)
                {
                    g.DrawImage(bitmap, this.destRect, this.sourceRect, GraphicsUnit.Pixel);
                }
            }
            if (this.rendered != null)
            {
                this.rendered(g);
            }
        }

        // Rows are packed (ImageSize is width * height * bytes per pixel) and stored bottom-up.
        private Bitmap ToBitmap(byte[] frame)
        {
            int width = this.header.Width;
            int height = this.header.Height;
            int bytesPerPixel = this.header.BitCount / 8;
            if (frame == null || width <= 0 || height <= 0 || frame.Length < width * height * bytesPerPixel)
            {
                return null;
            }
            PixelFormat format = bytesPerPixel == 4 ? PixelFormat.Format32bppRgb : PixelFormat.Format24bppRgb;
            if (bytesPerPixel != 3 && bytesPerPixel != 4)
            {
                return null;
            }
            Bitmap bitmap = new Bitmap(width, height, format);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);
            try
            {
                int row = width * bytesPerPixel;
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(frame, (height - 1 - y) * row, IntPtr.Add(data.Scan0, y * data.Stride), row);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        public void Dispose()
        {
            this.rendered = null;
        }
    }
}
