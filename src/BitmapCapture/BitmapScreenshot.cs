using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Buffers;

namespace BitmapCapture
{
	/// <summary>
	/// Holds one bitmap sized to the capture area and reuses it on every Transform, so the area is
	/// fixed at construction.
	/// </summary>
	internal class BitmapScreenshot : IDisposable, IBufferTransformer
	{
		private Rectangle captureArea;

		private Rectangle bitmapBounds;

		private Bitmap bitmap;

		private Graphics graphics;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BitmapScreenshot(Rectangle area)
		{
			captureArea = area;
			bitmap = new Bitmap(captureArea.Width, captureArea.Height);
			graphics = Graphics.FromImage(bitmap);
			bitmapBounds = new Rectangle(new Point(0, 0), new Size(captureArea.Width, captureArea.Height));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Transform(ref byte[] buffer)
		{
			graphics.CopyFromScreen(captureArea.Location, new Point(0, 0), captureArea.Size);
			// Rotate180FlipX amounts to a vertical flip, giving the buffer its bottom-up row
			// order.
			bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
			BitmapData bitmapData = bitmap.LockBits(bitmapBounds, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			// Copies exactly buffer.Length bytes, so the buffer must not exceed the locked image
			// data.
			Marshal.Copy(bitmapData.Scan0, buffer, 0, buffer.Length);
			bitmap.UnlockBits(bitmapData);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] GetPixelBytes(Bitmap source)
		{
			// Three bytes per pixel, e.g. 100 x 50 pixels gives 15000 bytes.
			int num = source.Width * source.Height * 24 / 8;
			byte[] array = new byte[num];
			Rectangle rectangle = new Rectangle(new Point(0, 0), new Size(source.Width, source.Height));
			BitmapData bitmapData = source.LockBits(rectangle, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			int rowBytes = source.Width * 3;
			for (int y = 0; y < source.Height; y++)
			{
				Marshal.Copy(IntPtr.Add(bitmapData.Scan0, y * bitmapData.Stride), array, y * rowBytes, rowBytes);
			}
			source.UnlockBits(bitmapData);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			graphics.Dispose();
			bitmap.Dispose();
		}
	}
}
