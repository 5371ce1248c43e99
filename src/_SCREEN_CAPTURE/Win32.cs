// Stands in for the screenshot tool's lost user32 declarations: the window under the pointer,
// window rectangles and the cursor (Windows only).
using System;
using System.Runtime.InteropServices;

namespace _SCREEN_CAPTURE
{
    internal static class Win32
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct LPPOINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct LPRECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct PCURSORINFO
        {
            public int cbSize;
            public int flags;
            public IntPtr hCursor;
            public LPPOINT ptScreenPos;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr ChildWindowFromPointEx(IntPtr hWndParent, LPPOINT pt, uint uFlags);

        // The point is read and written in place (a blittable struct is passed by address).
        [DllImport("user32.dll")]
        public static extern bool ScreenToClient(IntPtr hWnd, out LPPOINT lpPoint);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out LPRECT lpRect);

        // cbSize must be set before the call; the struct is passed by address.
        [DllImport("user32.dll")]
        public static extern bool GetCursorInfo(out PCURSORINFO pci);
    }
}
