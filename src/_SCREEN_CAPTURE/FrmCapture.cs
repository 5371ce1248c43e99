using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace _SCREEN_CAPTURE
{
    /// <summary>
    /// 提示选中的矩形区域，将截取全屏后对其进行编辑，完成后用户选择导出或复制到剪贴板。
    /// </summary>
    public partial class FrmCapture : System.Windows.Forms.Form
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSaveClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = Resources3.StringTable.GetString(161564);
            dialog.FilterIndex = 2;
            dialog.FileName = Resources3.StringTable.GetString(161642) + BuildFileName();
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // FilterIndex is 1-based: 1 saves BMP, 2 saves JPEG. Any other index saves nothing and
            // leaves the form open.
            switch (dialog.FilterIndex)
            {
                case 1:
                    // The 24bpp clone drops the alpha channel before writing BMP.
                    this.screenBitmap.Clone(new System.Drawing.Rectangle(0, 0, this.screenBitmap.Width, this.screenBitmap.Height), PixelFormat.Format24bppRgb).Save(dialog.FileName, ImageFormat.Bmp);
                    this.Close();
                    break;
                case 2:
                    this.screenBitmap.Save(dialog.FileName, ImageFormat.Jpeg);
                    this.Close();
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCopyClick(object sender, System.EventArgs e)
        {
            CopyToClipboardAndClose();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CopyToClipboardAndClose()
        {
            Clipboard.SetImage(this.screenBitmap);
            // Set before Close so the caller sees OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEditClick(object sender, System.EventArgs e)
        {
            // FrmOut gets its own copy because this form closes right after.
            FrmOut frm = new FrmOut(this.screenBitmap.Clone() as System.Drawing.Bitmap);
            frm.Show();
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDoneClick(object sender, System.EventArgs e)
        {
            CopyToClipboardAndClose();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnIdleUpdate(object sender, System.EventArgs e)
        {
            // Idle events can still arrive after the form is disposed.
            if (!this.IsDisposed)
                imageBox.SetMousePosition(Control.MousePosition.X, Control.MousePosition.Y);
        }

        /// <summary>
        /// 准确显示矩形区域：选中鼠标下最内层的可见子窗口。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HighlightWindowUnderCursor()
        {
            //鼠标的真实位置
            Win32.LPPOINT pt = default(Win32.LPPOINT);
            pt.X = Control.MousePosition.X;
            pt.Y = Control.MousePosition.Y;

            // Flag 3 skips invisible and disabled windows (CWP_SKIPINVISIBLE | CWP_SKIPDISABLED);
            // the deeper steps below pass 1, so they skip only invisible ones.
            System.IntPtr last_wnd_hwnd = Win32.ChildWindowFromPointEx(Win32.GetDesktopWindow(), pt, 3u);
            if (last_wnd_hwnd == System.IntPtr.Zero)
                return;

            System.IntPtr tmp = last_wnd_hwnd;
            while (true)
            {
                //注意：这是客户区坐标。
                Win32.ScreenToClient(tmp, out pt);
                tmp = Win32.ChildWindowFromPointEx(last_wnd_hwnd, pt, 1u);
                // The walk stops when there is no child at the point or the window returns itself,
                // which means it is the innermost window there.
                if (tmp == System.IntPtr.Zero || tmp == last_wnd_hwnd)
                    break;
                last_wnd_hwnd = tmp;
                pt.X = Control.MousePosition.X;
                pt.Y = Control.MousePosition.Y;
            }

            Win32.LPRECT rcWind = default(Win32.LPRECT);
            Win32.GetWindowRect(last_wnd_hwnd, out rcWind);
            // GetWindowRect gives screen coordinates as edges; Left 100 and Right 400 give a width
            // of 300.
            imageBox.SetSelectionRactangle(new System.Drawing.Rectangle(rcWind.Left, rcWind.Top, rcWind.Right - rcWind.Left, rcWind.Bottom - rcWind.Top));
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.Drawing.Bitmap CaptureScreen(bool containsCursor, bool showClipboardImage)
        {
            System.Drawing.Rectangle bounds = Screen.PrimaryScreen.Bounds;
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            if (containsCursor)
                DrawCurToScreen();

            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
            try
            {
                g.CopyFromScreen(0, 0, 0, 0, bitmap.Size);
                if (!showClipboardImage)
                    return bitmap;

                System.Drawing.Image cur = Clipboard.GetImage();
                try
                {
                    if (cur != null)
                    {
                        // Alpha 150 of 255 dims the capture behind the clipboard image.
                        System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(150, 0, 0, 0));
                        try
                        {
                            g.FillRectangle(b, 0, 0, bitmap.Width, bitmap.Height);
                            // Centres the clipboard image; for a 1920-wide screen and an 800-wide
                            // image, x = 560. A larger image gets a negative offset and is clipped
                            // on both sides.
                            g.DrawImage(cur, (bitmap.Width - cur.Width) >> 1, (bitmap.Height - cur.Height) >> 1, cur.Width, cur.Height);
                        }
                        finally
                        {
                            b.Dispose();
                        }
                    }
                }
                finally
                {
                    if (cur != null)
                        cur.Dispose();
                }
            }
            finally
            {
                g.Dispose();
            }
            return bitmap;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Drawing.Rectangle DrawCurToScreen()
        {
            System.Drawing.Rectangle cursorRectangle;
            System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero);
            try
            {
                Win32.PCURSORINFO pci = default(Win32.PCURSORINFO);
                // GetCursorInfo requires cbSize to hold the struct size.
                pci.cbSize = Marshal.SizeOf(typeof(Win32.PCURSORINFO));

                Win32.GetCursorInfo(out pci);
                if (pci.hCursor == System.IntPtr.Zero)
                    return System.Drawing.Rectangle.Empty;

                System.Windows.Forms.Cursor c = new System.Windows.Forms.Cursor(pci.hCursor);
                // The hot spot is the pointer's tip; with the mouse at (500,300) and a hot spot of
                // (10,5), the image starts at (490,295).
                cursorRectangle = new System.Drawing.Rectangle(Control.MousePosition.X - c.HotSpot.X, Control.MousePosition.Y - c.HotSpot.Y, c.Size.Width, c.Size.Height);
                g.CopyFromScreen(0, 0, 0, 0, Screen.PrimaryScreen.Bounds.Size);
                c.Draw(g, cursorRectangle);
            }
            finally
            {
                g.Dispose();
            }
            return cursorRectangle;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LayoutControls()
        {
            int left = imageBox.SelectionRectangle.Left;
            int top = imageBox.SelectionRectangle.Bottom + 5;
            int sideHeight = sidePanel.Visible ? sidePanel.Height + 2 : 0;

            // If the toolbar would run past the form's bottom edge, it moves above the selection,
            // leaving room for one line of text.
            if (top + toolPanel.Height + sideHeight >= this.Height)
                top = imageBox.SelectionRectangle.Top - toolPanel.Height - 10 - imageBox.Font.Height;

            // If it would then run past the top edge, it is placed inside the selection.
            if (top - sideHeight <= 0)
            {
                if (imageBox.SelectionRectangle.Top - 5 - imageBox.Font.Height < 0)
                    top = imageBox.SelectionRectangle.Top + 10 + imageBox.Font.Height;
                else
                    top = imageBox.SelectionRectangle.Top + 5;
            }

            if (left + toolPanel.Width >= this.Width)
                left = this.Width - toolPanel.Width - 5;

            toolPanel.Left = left;
            sidePanel.Left = left;
            toolPanel.Top = top;
            // The side panel stacks on the side away from the selection: above the toolbar when
            // the toolbar sits above it, otherwise 2 px below.
            sidePanel.Top = imageBox.SelectionRectangle.Top > top ? top - sideHeight : toolPanel.Bottom + 2;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsAnyToolChecked()
        {
            return lineButton.IsSelected
                || textButton.IsSelected
                || arrowButton.IsSelected
                || penButton.IsSelected
                || cursorButton.IsSelected;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SyncToolChecks()
        {
            cursorButton.IsSelected = false;
            penButton.IsSelected = false;
            arrowButton.IsSelected = false;
            textButton.IsSelected = false;
            lineButton.IsSelected = false;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FlattenOverlayIntoImage()
        {
            if (this.IsDisposed)
                return;

            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(this.screenBitmap);
            try
            {
                g.DrawImage(this.overlayBitmap, 0, 0);
            }
            finally
            {
                g.Dispose();
            }
            // A clone is stored so that later drawing on screenBitmap leaves this entry unchanged.
            this.captures.Add(this.screenBitmap.Clone() as System.Drawing.Bitmap);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildFileName()
        {
            System.DateTime now = System.DateTime.Now;
            // The result depends on the current culture's short date and long time formats.
            return now.Date.ToShortDateString().Replace(Resources3.StringTable.GetString(33054), "")
                + Resources3.StringTable.GetString(28142)
                + now.ToLongTimeString().Replace(Resources3.StringTable.GetString(13490), "");
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
