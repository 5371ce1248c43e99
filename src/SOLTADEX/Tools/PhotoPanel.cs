namespace SOLTADEX.Tools
{
    using App.Rendering;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ESBasic;
    using App.Capture;
    using App.Sizing;

    public class PhotoPanel : UserControl
    {
        private IContainer components = null;
        private DShowVideoCapturer videoCapturer;
        private ControlPaintCache paintCache;
        private Size imageSize = new Size(320, 240);
        private int cameraIndex = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.Black;
            this.Name =  ("PhotoPanel");
            this.Size = new System.Drawing.Size(160, 120);
            base.ResumeLayout(false);
        }

        public PhotoPanel()
        {
            this.InitializeComponent();
            // User painting with double buffering lets frames be drawn without the background
            // flickering through.
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        public System.Drawing.Size ImageSize
        {
            get
            {
                return this.imageSize;
            }
            set
            {
                this.imageSize = value;
            }
        }

        public int CameraIndex
        {
            get
            {
                return this.cameraIndex;
            }
            set
            {
                this.cameraIndex = value;
            }
        }

        public void Start()
        {
            // The capturer doubles as the running flag, so calling Start again while capturing
            // does nothing.
            if (this.videoCapturer != null)
            {
                return;
            }
            // Cache and capturer both take imageSize now, so later changes to ImageSize or
            // CameraIndex only apply after Stop and Start.
            this.paintCache = new ControlPaintCache(this, BitmapInfoHeader.FromSize(this.imageSize), false, new Rectangle(new Point(0, 0), this.imageSize), default(Rectangle?));
            this.videoCapturer = new DShowVideoCapturer(this.imageSize, 10, this.cameraIndex, null, false);
            this.videoCapturer.VideoCaptured += new CbGeneric<byte[]>(this.OnVideoCaptured);
            this.videoCapturer.Start();
        }

        private void OnVideoCaptured(byte[] data)
        {
            this.paintCache.EnqueueBuffer(new DataBuffer(data), 0);
        }

        public Bitmap GetCurrentImage()
        {
            Bitmap image;
            // Returns null whenever capture is not running, so callers must check before using the
            // picture.
            if (this.videoCapturer == null)
            {
                return null;
            }
            image = this.paintCache.GetCurrentFrame();
            return image;
        }

        public void Stop()
        {
            if (this.videoCapturer != null)
            {
                this.videoCapturer.Stop();
                // Clearing the capturer lets a later Start build a fresh capturer and cache.
                this.videoCapturer = null;
                this.paintCache.Dispose();
                this.paintCache = null;
            }
        }

    }
}
