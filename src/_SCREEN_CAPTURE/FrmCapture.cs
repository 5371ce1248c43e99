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

        // The edited selection (what Copy, Save and Edit take), the layer the current stroke is
        // drawn on, and one copy of the selection per finished step for Undo (the first is the
        // untouched selection).
        private System.Drawing.Bitmap screenBitmap;
        private System.Drawing.Bitmap overlayBitmap;
        private readonly System.Collections.Generic.List<System.Drawing.Bitmap> captures = new System.Collections.Generic.List<System.Drawing.Bitmap>();
        private System.Drawing.Point strokeStart;
        private System.Drawing.Point strokeLast;
        private bool drawing;

        /// <summary>Whether the mouse pointer is drawn into the capture.</summary>
        public bool IsCaptureCursor { get; set; }

        /// <summary>Whether the clipboard's picture is shown centred over the dimmed capture.</summary>
        public bool IsFromClipBoard { get; set; }

        public FrmCapture()
        {
            InitializeComponent();
            // The dialog covers the whole primary screen, above every other window.
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.KeyPreview = true;
            this.cancelButton.Click += new System.EventHandler(OnCancelClick);
            foreach (ToolButton tool in new ToolButton[] { lineButton, textButton, arrowButton, penButton, cursorButton })
                tool.Click += new System.EventHandler(OnToolClick);
        }

        private void OnFormLoad(object sender, System.EventArgs e)
        {
            this.Bounds = Screen.PrimaryScreen.Bounds;
            imageBox.BaseImage = CaptureScreen(IsCaptureCursor, IsFromClipBoard);
            toolPanel.Visible = false;
            sidePanel.Visible = false;
            inputTextBox.Visible = false;
            idleTimer.Interval = 50;
            idleTimer.Start();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            base.OnKeyDown(e);
        }

        private void OnCancelClick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void OnToolClick(object sender, System.EventArgs e)
        {
            // One drawing tool at a time: the clicked one keeps its state, the others are released.
            ToolButton tool = (ToolButton)sender;
            bool selected = tool.IsSelected;
            SyncToolChecks();
            tool.IsSelected = selected;
            sidePanel.Visible = IsAnyToolChecked();
            LayoutControls();
        }

        /// <summary>The pen width picked with the three size buttons.</summary>
        private float PenWidth
        {
            get { return sizeButton3.IsSelected ? 5f : sizeButton2.IsSelected ? 3f : 1f; }
        }

        private void OnImageBoxMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right click drops an unedited selection, or leaves when there is none.
                if (imageBox.IsDrawed && captures.Count <= 1)
                {
                    imageBox.ClearSelection();
                    ClearEdit();
                }
                else if (!imageBox.IsDrawed)
                {
                    this.Close();
                }
                return;
            }
            if (e.Button != MouseButtons.Left || screenBitmap == null || !IsAnyToolChecked() || !imageBox.SelectionRectangle.Contains(e.Location))
                return;
            // A tool at work keeps the selection where it is.
            imageBox.IsLocked = true;
            System.Drawing.Point p = new System.Drawing.Point(e.X - imageBox.SelectionRectangle.X, e.Y - imageBox.SelectionRectangle.Y);
            if (textButton.IsSelected)
            {
                // Text is typed into the box at the click and drawn in when the box loses focus.
                inputTextBox.Text = string.Empty;
                inputTextBox.ForeColor = colorBox.SelectedColor;
                inputTextBox.Location = e.Location;
                inputTextBox.Visible = true;
                inputTextBox.BringToFront();
                inputTextBox.Focus();
                return;
            }
            drawing = true;
            strokeStart = strokeLast = p;
        }

        private void OnImageBoxMouseMove(object sender, MouseEventArgs e)
        {
            if (!drawing)
            {
                // Before a selection is made, the window under the pointer is offered as one.
                if (!imageBox.IsDrawed && e.Button == MouseButtons.None)
                {
                    try { HighlightWindowUnderCursor(); }
                    catch (System.Exception) { }
                }
                return;
            }
            System.Drawing.Point p = new System.Drawing.Point(e.X - imageBox.SelectionRectangle.X, e.Y - imageBox.SelectionRectangle.Y);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(overlayBitmap))
            using (System.Drawing.Pen pen = new System.Drawing.Pen(colorBox.SelectedColor, PenWidth))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                if (penButton.IsSelected)
                {
                    // Free-hand: the stroke grows on the layer.
                    g.DrawLine(pen, strokeLast, p);
                }
                else
                {
                    g.Clear(System.Drawing.Color.Transparent);
                    if (cursorButton.IsSelected)
                    {
                        g.DrawRectangle(pen, System.Math.Min(strokeStart.X, p.X), System.Math.Min(strokeStart.Y, p.Y), System.Math.Abs(p.X - strokeStart.X), System.Math.Abs(p.Y - strokeStart.Y));
                    }
                    else
                    {
                        if (arrowButton.IsSelected)
                            pen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 4);
                        g.DrawLine(pen, strokeStart, p);
                    }
                }
            }
            strokeLast = p;
            imageBox.Invalidate();
        }

        private void OnImageBoxMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (drawing)
            {
                drawing = false;
                FlattenOverlayIntoImage();
                ClearOverlay();
                imageBox.Invalidate();
                return;
            }
            if (!imageBox.IsDrawed || captures.Count > 1)
                return;
            // A new or moved selection: its part of the screen becomes the picture to edit.
            ClearEdit();
            System.Drawing.Rectangle r = imageBox.SelectionRectangle;
            screenBitmap = new System.Drawing.Bitmap(r.Width, r.Height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(screenBitmap))
                g.DrawImage(imageBox.BaseImage, new System.Drawing.Rectangle(0, 0, r.Width, r.Height), r, System.Drawing.GraphicsUnit.Pixel);
            overlayBitmap = new System.Drawing.Bitmap(r.Width, r.Height);
            captures.Add(screenBitmap.Clone() as System.Drawing.Bitmap);
            toolPanel.Visible = true;
            sidePanel.Visible = IsAnyToolChecked();
            LayoutControls();
            toolPanel.BringToFront();
            sidePanel.BringToFront();
        }

        private void OnImageBoxPaint(object sender, PaintEventArgs e)
        {
            if (screenBitmap == null)
                return;
            System.Drawing.Point at = imageBox.SelectionRectangle.Location;
            e.Graphics.DrawImage(screenBitmap, at.X, at.Y, screenBitmap.Width, screenBitmap.Height);
            if (overlayBitmap != null)
                e.Graphics.DrawImage(overlayBitmap, at.X, at.Y, overlayBitmap.Width, overlayBitmap.Height);
        }

        private void OnUndoClick(object sender, System.EventArgs e)
        {
            if (captures.Count <= 1)
                return;
            captures[captures.Count - 1].Dispose();
            captures.RemoveAt(captures.Count - 1);
            screenBitmap.Dispose();
            screenBitmap = captures[captures.Count - 1].Clone() as System.Drawing.Bitmap;
            // With every step undone, the selection may be moved again.
            imageBox.IsLocked = captures.Count > 1;
            imageBox.Invalidate();
        }

        private void OnTextBoxTextChanged(object sender, System.EventArgs e)
        {
            // The box grows with its text.
            System.Drawing.Size size = TextRenderer.MeasureText(inputTextBox.Text + "W", inputTextBox.Font);
            inputTextBox.Size = new System.Drawing.Size(System.Math.Max(100, size.Width + 8), System.Math.Max(20, size.Height + 6));
        }

        private void OnTextBoxResize(object sender, System.EventArgs e)
        {
            // The box stays inside the selection's right and bottom edges.
            System.Drawing.Rectangle r = imageBox.SelectionRectangle;
            inputTextBox.Left = System.Math.Max(r.Left, System.Math.Min(inputTextBox.Left, r.Right - inputTextBox.Width));
            inputTextBox.Top = System.Math.Max(r.Top, System.Math.Min(inputTextBox.Top, r.Bottom - inputTextBox.Height));
        }

        private void OnTextBoxValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!inputTextBox.Visible)
                return;
            inputTextBox.Visible = false;
            if (string.IsNullOrEmpty(inputTextBox.Text) || screenBitmap == null)
            {
                imageBox.IsLocked = captures.Count > 1;
                return;
            }
            System.Drawing.Rectangle r = imageBox.SelectionRectangle;
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(overlayBitmap))
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(colorBox.SelectedColor))
                g.DrawString(inputTextBox.Text, inputTextBox.Font, brush, inputTextBox.Left - r.Left + 2, inputTextBox.Top - r.Top + 2);
            FlattenOverlayIntoImage();
            ClearOverlay();
            imageBox.Invalidate();
        }

        private void ClearOverlay()
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(overlayBitmap))
                g.Clear(System.Drawing.Color.Transparent);
        }

        /// <summary>Forgets the edited picture and its steps.</summary>
        private void ClearEdit()
        {
            foreach (System.Drawing.Bitmap b in captures)
                b.Dispose();
            captures.Clear();
            if (screenBitmap != null) screenBitmap.Dispose();
            if (overlayBitmap != null) overlayBitmap.Dispose();
            screenBitmap = overlayBitmap = null;
            toolPanel.Visible = false;
            sidePanel.Visible = false;
        }
    }
}
