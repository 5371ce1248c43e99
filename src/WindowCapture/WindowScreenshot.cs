using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Buffers;

namespace WindowCapture
{
	/// <summary>
	/// Keeps the desktop window DC, a memory DC and a bitmap for its whole lifetime; Dispose
	/// returns them.
	/// </summary>
	internal class WindowScreenshot : IDisposable, IBufferTransformer
	{
		private Rectangle captureArea;

		private Rectangle bitmapBounds;

		private IntPtr desktopWindow;

		private IntPtr windowDC;

		private IntPtr memoryDC;

		private IntPtr compatibleBitmap;

		[DllImport("gdi32.dll", EntryPoint = "BitBlt")]
		private static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, CopyPixelOperation operation);

		[DllImport("user32.dll", EntryPoint = "ReleaseDC")]
		private static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
		private static extern IntPtr DeleteDC(IntPtr hDC);

		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		private static extern IntPtr DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
		private static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int width, int height);

		[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
		private static extern IntPtr CreateCompatibleDC(IntPtr hDC);

		[DllImport("gdi32.dll", EntryPoint = "SelectObject")]
		private static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

		[DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
		private static extern IntPtr GetDesktopWindow();

		[DllImport("user32.dll", EntryPoint = "GetWindowDC")]
		private static extern IntPtr GetWindowDC(IntPtr hWnd);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WindowScreenshot(Rectangle area)
		{
			captureArea = area;
			desktopWindow = GetDesktopWindow();
			windowDC = GetWindowDC(desktopWindow);
			memoryDC = CreateCompatibleDC(windowDC);
			// Made compatible with the window DC, not the memory DC, because a new memory DC holds
			// only a one-pixel monochrome bitmap.
			compatibleBitmap = CreateCompatibleBitmap(windowDC, captureArea.Width, captureArea.Height);
			bitmapBounds = new Rectangle(new Point(0, 0), new Size(captureArea.Width, captureArea.Height));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Transform(ref byte[] buffer)
		{
			// The previous object is kept so it can be selected back; a bitmap still selected into
			// a DC cannot be deleted.
			IntPtr intPtr = SelectObject(memoryDC, compatibleBitmap);
			IntPtr intPtr2 = memoryDC;
			Point location = captureArea.Location;
			int x = location.X;
			location = captureArea.Location;
			int y = location.Y;
			Size size = captureArea.Size;
			int width = size.Width;
			size = captureArea.Size;
			// Source coordinates are screen coordinates, since the desktop window DC covers the
			// whole screen.
			BitBlt(intPtr2, 0, 0, width, size.Height, windowDC, x, y, CopyPixelOperation.SourceCopy);
			Bitmap bitmap = Image.FromHbitmap(compatibleBitmap);
			SelectObject(memoryDC, intPtr);
			// The same vertical flip as the managed path, so both fill the buffer in the same row
			// order.
			bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
			BitmapData bitmapData = bitmap.LockBits(bitmapBounds, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			Marshal.Copy(bitmapData.Scan0, buffer, 0, buffer.Length);
			bitmap.UnlockBits(bitmapData);
			bitmap.Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			DeleteDC(memoryDC);
			ReleaseDC(desktopWindow, windowDC);
			DeleteObject(compatibleBitmap);
		}
	}
}
