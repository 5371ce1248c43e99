// Stands in for the lost helper that draws the user's eye to a chat window with a new message.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZenroNex.Controls
{
    public static class JustHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO info);

        /// <summary>
        /// Flashes the window's caption and task bar button until it comes to the front; nothing when
        /// it is already active or the system has no such call.
        /// </summary>
        public static void FlashChatWindow(Form form)
        {
            if (form == null || Form.ActiveForm == form)
            {
                return;
            }
            try
            {
                FLASHWINFO info = new FLASHWINFO();
                info.cbSize = (uint)Marshal.SizeOf(typeof(FLASHWINFO));
                info.hwnd = form.Handle;
                info.dwFlags = 3 | 12; // FLASHW_ALL | FLASHW_TIMERNOFG
                FlashWindowEx(ref info);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
