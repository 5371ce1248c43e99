// Stands in for the lost Win32 bindings the process host panel uses to dock another program's
// main window: SetParent, MoveWindow and the text of the last Win32 error.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Win32Interop
{
    internal static class Win32Native
    {
        /// <summary>The previous parent window (0 on failure; see GetLastErrorMessage).</summary>
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        /// <summary>The system's text for the error of the last Win32 call made here.</summary>
        internal static string GetLastErrorMessage()
        {
            return new Win32Exception(Marshal.GetLastWin32Error()).Message;
        }
    }
}
