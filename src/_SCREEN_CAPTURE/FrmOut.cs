using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using System.Threading;

namespace _SCREEN_CAPTURE
{
    public partial class FrmOut : System.Windows.Forms.Form
    {
        #region "构造函数"
        private Bitmap m_Img;
        partial void InitMenu(FrmOut form);

        public Bitmap Bmp
        {
            get { return m_Img; }
        }
        public FrmOut(Bitmap bmp)
        {
            InitMenu(this);
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
            this.TopMost = true;

            m_Img = bmp;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmImgOut_FormClosing);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Double buffering avoids flicker while the form repaints during dragging and wheel
            // zooming.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The +2 matches the one-pixel cyan border drawn on each side in OnPaint.
            this.Width = m_Img.Width + 2;
            this.Height = m_Img.Height + 2;
            m_size = m_Img.Size;
            m_zoom = 1.0f;
            StartBlink();
        }
        #endregion

        #region "GET_FUNC"

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && !m_Closehover)
                this.Close();
            if (e.Button == MouseButtons.Left && e.X >= this.Width - 20 && e.Y <= 20)
                this.Close();
            // The hover flags come from OnMouseMove. The lower bar saves the displayed size, and
            // the upper bar saves the original bitmap.
            if (e.Button == MouseButtons.Left && m_Maxhover)
                SaveImage(false);
            if (e.Button == MouseButtons.Left && m_ZoomOutHover)
                SaveImage(true);
            base.OnMouseClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (this.WindowState == FormWindowState.Normal)
                this.WindowState = FormWindowState.Maximized;
            else
            {
                this.WindowState = FormWindowState.Normal;
                // Restoring from maximized flashes the overlay again.
                StartBlink();
            }
        }
        Point m_old;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_old = e.Location;
            base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                case MouseButtons.Middle:
                    // m_old is the grab offset inside the form, so subtracting it from the screen
                    // pointer keeps the grabbed point under the cursor.
                    this.Location = (Point)((Size)MousePosition - (Size)m_old);
                    break;
            }

            if (rect_out.Contains(e.Location))
            {
                if (!m_ZoomOutHover)
                {
                    m_ZoomOutHover = true;
                    // Invalidate(bool) repaints the whole form, and the argument only says whether
                    // child controls are included.
                    Invalidate(m_ZoomOutHover);
                }
            }
            else if (m_ZoomOutHover)
            {
                m_ZoomOutHover = false;
                Invalidate(m_ZoomOutHover);
            }

            // rect_out and btnRect_out are set only by OnPaint while the overlay is drawn, so
            // these tests use the rectangles from the last such paint.
            if (btnRect_out.Contains(e.Location))   //保存
            {
                if (!m_Maxhover)
                {
                    m_Maxhover = true;
                    Invalidate(btnRect_out);
                }
            }
            else if (m_Maxhover)
            {
                m_Maxhover = false;
                Invalidate(btnRect_out);
            }

            if (e.X >= this.Width - 20 && e.Y <= 20)
            {
                if (!m_Closehover)
                {
                    m_Closehover = true;
                    // The context menu is attached only while the pointer is over the top-right
                    // 20×20 close box.
                    this.ContextMenuStrip = contextMenuStrip1;
                    Invalidate(new Rectangle(Width - 20, 1, 19, 19));
                }
            }
            else if (m_Closehover)
            {
                m_Closehover = false;
                this.ContextMenuStrip = null;
                Invalidate(new Rectangle(Width - 20, 1, 19, 19));
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_isMousehover = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            m_Maxhover = m_ZoomOutHover = m_isMousehover = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (m_isMousehover)
            {
                float step = 0f;

                if (e.Delta > 0)
                {
                    // Return before m_zoom changes, so the zoom factor does not grow once the form
                    // already fills the primary screen.
                    if (this.Width >= Screen.PrimaryScreen.Bounds.Width && this.Height >= Screen.PrimaryScreen.Bounds.Height)
                        return;
                    step = 0.1f;
                }
                if (e.Delta < 0)
                {
                    // Shrinking stops only when both dimensions are at the SetBoundsCore minimum
                    // of 100×30.
                    if (this.Width <= 100 && this.Height <= 30)
                        return;
                    step = -0.1f;
                }
                m_zoom += step;
                // SetBoundsCore has clamped the size at a limit, and at the maximum it also pins
                // the form to 0,0, so the anchor step is skipped there.
                if (!m_isMinSize && !m_isMaxSize)
                {
                    // Keep the image point under the cursor fixed while zooming. e.X / (m_zoom -
                    // step) is the image coordinate at the old zoom, and times m_zoom is its
                    // offset at the new zoom. Example: e.X = 50 going from 1.0 to 1.1 gives an
                    // offset of 55, so Left = MousePosition.X - 55.
                    this.Left = (int)(MousePosition.X - (int)(e.X / (m_zoom - step)) * m_zoom);
                    this.Top = (int)(MousePosition.Y - (int)(e.Y / (m_zoom - step)) * m_zoom);
                }
                // m_size is the unzoomed base size, and the +2 leaves room for the one-pixel
                // border on each side.
                this.Width = (int)(m_size.Width * m_zoom + 2);
                this.Height = (int)(m_size.Height * m_zoom + 2);
            }
            base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_Img == null)
            {
                MessageBox.Show(Res.png_failed);
                this.Close();
            }
            Graphics g = e.Graphics;
            g.DrawImage(m_Img, 1, 1, this.Width - 2, this.Height - 2);
            //边框
            g.DrawRectangle(Pens.Cyan, 0, 0, this.Width - 1, this.Height - 1);

            // The overlay shows while the mouse is over the form or while BlinkCursor has m_isOn
            // set.
            if (m_isMousehover || m_isOn)
            {
                SolidBrush br = new SolidBrush(Color.FromArgb(150, 0, 0, 0));
                try
                {
                    g.FillRectangle(br, 1, 1, this.Width - 2, this.Height - 2);
                    br.Color = Color.FromArgb(150, 0, 255, 255);
                    StringFormat strFmt = new StringFormat();
                    // Shows the original size and the displayed size, each with its scale.
                    // Example: 200×100 shown at 300×150 reads 1.5:1.
                    string text = "尺寸:" + m_Img.Width + "×" + m_Img.Height + "\t\t"
                        + ((this.Width - 2) / (double)m_Img.Width).ToString("0.0") + ":1\n"
                        + (this.Width - 2) + "×" + (this.Height - 2) + "\t\t"
                        + ((this.Height - 2) / (double)m_Img.Height).ToString("0.0") + ":1";
                    strFmt.SetTabStops(0, new float[] { 60, 60 });
                    Rectangle textRect = new Rectangle(new Point(1, 1),
                        g.MeasureString(text, Font, this.Width, strFmt).ToSize());
                    textRect.Inflate(1, 1);
                    g.FillRectangle(br, textRect);
                    g.DrawString(text, Font, Brushes.Wheat, (RectangleF)textRect, strFmt);

                    // This strip is two font lines tall along the bottom edge, and the two small
                    // buttons sit inside it.
                    textRect = new Rectangle(0, this.Height - 2 * Font.Height - 1, this.Width, Font.Height * 2);
                    strFmt.Alignment = StringAlignment.Far;
                    g.FillRectangle(br, textRect);
                    g.DrawString(Res.max_tip, Font, Brushes.Wheat, (RectangleF)textRect, strFmt);
                    g.DrawString(Res.btn_show, Font, Brushes.Wheat, textRect.X + 12, textRect.Y);

                    //关闭
                    g.FillRectangle(br, this.Width - 21, 1, 20, 20);
                    if (m_Closehover)
                        g.FillRectangle(Brushes.Red, this.Width - 20, 1, 19, 19);

                    br.Color = m_ZoomOutHover ? Color.Red : Color.Wheat;
                    rect_out = new Rectangle(2, textRect.Y + 2, 10, Font.Height - 3);
                    g.FillRectangle(br, rect_out);

                    //保存按钮
                    br.Color = m_Maxhover ? Color.Red : Color.Wheat;
                    btnRect_out = new Rectangle(2, textRect.Y + Font.Height + 1, 10, Font.Height - 2);
                    g.FillRectangle(br, btnRect_out);
                }
                finally
                {
                    br.Dispose();
                }
            }
            base.OnPaint(e);
        }

        #endregion

        #region "SET_FUNC"
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == 'w')
            {
                this.Top--;
            }
            else if (e.KeyChar == 's')
            {
                this.Top++;
            }
            else if (e.KeyChar == 'a')
            {
                this.Left--;
            }
            else if (e.KeyChar == 'd')
            {
                this.Left++;
            }
            else if (e.KeyChar == 't')
            {
                int height = this.Height - 1;
                this.Height = height;
                // Derive the base size back from the new client size so the next wheel zoom scales
                // from the edited size. Example: zoom 1.5 and height 152 give (152 - 2) / 1.5 =
                // 100.
                m_size.Height = (int)((height - 2) / m_zoom);
            }
            else if (e.KeyChar == 'g')
            {
                int height = this.Height + 1;
                this.Height = height;
                m_size.Height = (int)((height - 2) / m_zoom);
            }
            else if (e.KeyChar == 'f')
            {
                int width = this.Width - 1;
                this.Width = width;
                m_size.Width = (int)((width - 2) / m_zoom);
            }
            else if (e.KeyChar == 'h')
            {
                int width = this.Width + 1;
                this.Width = width;
                m_size.Width = (int)((width - 2) / m_zoom);
            }
            base.OnKeyPress(e);
        }
        /// <summary>
        /// Every size change passes through here, including the Width/Height setters used by the
        /// wheel, the keys and the custom-size dialog. Width is held to 100..screen width and
        /// height to 30..screen height.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            int pWidth = Screen.PrimaryScreen.Bounds.Width;
            int pHeight = Screen.PrimaryScreen.Bounds.Height;

            if (width < 100)
                width = 100;
            else if (width > pWidth)
                width = pWidth;

            if (height < 30)
                height = 30;
            else if (height > pHeight)
                height = pHeight;

            // These flags are read by OnMouseWheel on its next call to decide whether to move the
            // form.
            m_isMinSize = (width == 100 || height == 30);
            m_isMaxSize = (width == pWidth || height == pHeight);
            if (m_isMaxSize)
            {
                x = y = 0;
            }

            base.SetBoundsCore(x, y, width, height, specified);
        }
        #endregion

        #region 窗口拉伸

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOut));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCopyOriginal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSaveLossless = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCustomSize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCopyOriginal,
            this.menuCopyToClipboard,
            this.toolStripSeparator1,
            this.menuSaveLossless,
            this.menuSaveImage,
            this.toolStripSeparator2,
            this.menuCustomSize,
            this.toolStripSeparator3,
            this.menuHelp,
            this.menuClose});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 198);
            //
            // menuCopyOriginal
            //
            this.menuCopyOriginal.Name = "menuCopyOriginal";
            this.menuCopyOriginal.Size = new System.Drawing.Size(184, 22);
            this.menuCopyOriginal.Text = "重置";
            this.menuCopyOriginal.Click += new System.EventHandler(this.menuCopyOriginal_Click);
            //
            // menuCopyToClipboard
            //
            this.menuCopyToClipboard.Name = "menuCopyToClipboard";
            this.menuCopyToClipboard.Size = new System.Drawing.Size(184, 22);
            this.menuCopyToClipboard.Text = "直接保存到剪贴板";
            this.menuCopyToClipboard.Click += new System.EventHandler(this.menuCopyToClipboard_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            //
            // menuSaveLossless
            //
            this.menuSaveLossless.Name = "menuSaveLossless";
            this.menuSaveLossless.Size = new System.Drawing.Size(184, 22);
            this.menuSaveLossless.Text = "压缩方式：无损压缩";
            this.menuSaveLossless.Click += new System.EventHandler(this.menuSaveLossless_Click);
            //
            // menuSaveImage
            //
            this.menuSaveImage.Name = "menuSaveImage";
            this.menuSaveImage.Size = new System.Drawing.Size(184, 22);
            this.menuSaveImage.Text = "保存图片";
            this.menuSaveImage.Click += new System.EventHandler(this.menuSaveImage_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
            //
            // menuCustomSize
            //
            this.menuCustomSize.Name = "menuCustomSize";
            this.menuCustomSize.Size = new System.Drawing.Size(184, 22);
            this.menuCustomSize.Text = "图片尺寸：自定义";
            this.menuCustomSize.Click += new System.EventHandler(this.menuCustomSize_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(181, 6);
            //
            // menuHelp
            //
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(184, 22);
            this.menuHelp.Text = "放大风格：最大化显示";
            this.menuHelp.Click += new System.EventHandler(this.menuHelp_Click);
            //
            // menuClose
            //
            this.menuClose.Name = "menuClose";
            this.menuClose.Size = new System.Drawing.Size(184, 22);
            this.menuClose.Text = "关闭";
            this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
            //
            // FrmOut
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 268);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmOut";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuCopyOriginal;
        private System.Windows.Forms.ToolStripMenuItem menuCopyToClipboard;
        private System.Windows.Forms.ToolStripMenuItem menuSaveLossless;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuSaveImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuClose;
        private System.Windows.Forms.ToolStripMenuItem menuCustomSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        private void menuCopyOriginal_Click(object sender, System.EventArgs e) { CopyToClipboard(true); }
        private void menuCopyToClipboard_Click(object sender, System.EventArgs e) { CopyToClipboard(false); }
        //【保存图片】菜单
        private void menuSaveLossless_Click(object sender, System.EventArgs e) { SaveImage(true); }
        private void menuSaveImage_Click(object sender, System.EventArgs e) { SaveImage(false); }
        //图片自定义尺寸
        private void menuCustomSize_Click(object sender, System.EventArgs e)
        {
            FrmSize fs = new FrmSize(new Size(this.Width - 2, this.Height - 2));
            if (fs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Width = fs.ImageSize.Width + 2;
                this.Height = fs.ImageSize.Height + 2;
                // Same derivation as the t/g/f/h keys, so later zooming keeps the size chosen in
                // the dialog.
                m_size.Width = (int)((this.Width - 2) / m_zoom);
                m_size.Height = (int)((this.Height - 2) / m_zoom);
            }
        }
        //显示帮助 
        private void menuHelp_Click(object sender, System.EventArgs e) { MessageBox.Show(Res.msg_help); }
        private void menuClose_Click(object sender, System.EventArgs e) { this.Close(); }

        private void FrmImgOut_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form disposes the bitmap it was given, so Bmp must not be used after the form
            // closes.
            m_Img.Dispose();
        }

        #endregion

        #region "无损图片"

        /// <summary>图片活动</summary>
        void StartBlink()
        {
            Thread a = new Thread(new ThreadStart(BlinkCursor));
            a.IsBackground = true;
            a.Start();
        }


        void CopyToClipboard(bool original)
        {
            if (original)
            {
                Clipboard.SetImage(m_Img);
                return;
            }
            // The copy is rendered at the displayed size into a 24-bit bitmap, so any alpha
            // channel is dropped.
            Bitmap b = new Bitmap(this.Width - 2, this.Height - 2,PixelFormat.Format24bppRgb);
            try
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.DrawImage(m_Img, 0, 0, b.Width, b.Height);
                    Clipboard.SetImage(b);
                }
            }
            finally
            {
                if (b != null)
                {
                    b.Dispose();
                }
            }
        }
        void SaveImage(bool original)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = Res.png_filter;
            // Index 2 saves as JPEG and index 1 as BMP. Any other index writes nothing.
            save.FilterIndex = 2;
            save.FileName = Res.save_filter + MakeFileName();
            if ((save.ShowDialog() == System.Windows.Forms.DialogResult.OK))
            {
                Bitmap b = null;
                if (!original)
                {
                    b = new Bitmap(this.Width - 2, this.Height - 2,PixelFormat.Format24bppRgb);
                }
                else
                {
                    // The clone lets the finally block dispose b without disposing m_Img.
                    b = m_Img.Clone() as Bitmap;
                }
                try
                {
                    if (!original)
                    {
                        using (Graphics g = Graphics.FromImage(b))
                        {
                            g.DrawImage(m_Img, 0, 0, this.Width - 2, this.Height - 2);
                        }
                    }
                    switch (save.FilterIndex)
                    {
                        case 1:
                            b.Save(save.FileName, ImageFormat.Bmp);
                            break;
                        case 2:
                            b.Save(save.FileName, ImageFormat.Jpeg);
                            break;
                    }
                }
                finally
                {
                    if (b != null)
                    {
                        b.Dispose();
                    }
                }
            }
        }
        /// <summary>生成文件名称</summary>
        string MakeFileName()
        {
            DateTime dt = DateTime.Now;
            // The name depends on the current culture's date and time formats; only '/' and ':'
            // are removed.
            return dt.Date.ToShortDateString().Replace("/", string.Empty) + "➣" + dt.ToLongTimeString().Replace(":", string.Empty);
        }


        #endregion

        #region "睡眠"

        //睡眠指针
        void BlinkCursor()
        {
            // An even number of toggles over about one second, so m_isOn ends where it started.
            // This runs on a background thread so it does not stall the UI.
            for (int i = 0; i < 4; i++)
            {
                m_isOn = !m_isOn;
                Invalidate();
                Thread.Sleep(250);
            }
        }

        #endregion

        #region "指针"
        private bool m_isMousehover;
        private bool m_isOn;
        private bool m_isMinSize;
        private bool m_isMaxSize;
        private System.Drawing.Size m_size;
        private float m_zoom = 1f;
        private System.Drawing.Rectangle rect_out;
        private System.Drawing.Rectangle btnRect_out;
        private bool m_ZoomOutHover;
        private bool m_Maxhover;
        private bool m_Closehover;

        #endregion
    }
}
