using System.ComponentModel;
using System.Windows.Forms;
using ESBasic;
using System.Drawing;
using System.Drawing.Drawing2D;
using PaintFramework.Application;
using App.Rendering;
using App.Capture;
using App.Sizing;

namespace SOLTADEX.Tools
{
    /// <summary>
    /// 头像采集窗体.
    /// </summary>
    public class HeadImagePanel : UserControl
    {
        private IContainer components = null;
        private RegionSelecter regionSelecter;
        private DShowVideoCapturer videoCapturer;
        private ControlPaintCache videoCapturePainter;

        private int outputImageLength = 150;

        /// <summary>
        /// 构造函数.
        /// </summary>
        public HeadImagePanel()
        {
            InitializeComponent();
            // Double buffering keeps the frequent video repaints from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.regionSelecter.RegionSelected += new CbGeneric<Rectangle>(this.OnRegionSelected);
        }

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
            this.components = new Container();
            this.regionSelecter = new RegionSelecter(this.components);
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Name = Resources3.StringTable.GetString(178318);
            this.Size = new Size(320, 240);
            this.ResumeLayout(false);
        }

        private void OnRegionSelected(Rectangle rect)
        {
            // The crop is built only when someone listens, and listeners may receive null.
            if (this.HeadImageSelected != null)
            {
                Bitmap bmp = this.GetHeadImage();
                this.HeadImageSelected(bmp);
            }
        }

        /// <summary>
        /// 启动.
        /// </summary>
        /// <param name="cameraDeviceIndex"></param>
        /// <param name="cameraSize"></param>
        /// <param name="outputImageLen">输出图像的边长（头像都是正方形）.</param>
        public void Start(int cameraDeviceIndex, Size cameraSize, int outputImageLen)
        {
            // Only the first call after construction or Stop takes effect, so later calls ignore
            // their device, size and output length.
            if (this.videoCapturer == null)
            {
                this.outputImageLength = outputImageLen;
                this.videoCapturePainter = new ControlPaintCache(this, BitmapInfoHeader.FromSize(cameraSize), false, new Rectangle(new Point(0, 0), cameraSize), null);
                // The painter is created before the capturer subscribes, because OnVideoCaptured
                // enqueues every frame into it.
                this.videoCapturer = new DShowVideoCapturer(cameraSize, 10, cameraDeviceIndex, null, false);
                this.videoCapturer.VideoCaptured += new CbGeneric<byte[]>(this.OnVideoCaptured);
                this.videoCapturer.Start();
                this.regionSelecter.Initialize(this);
            }
        }

        private void OnVideoCaptured(byte[] imgData)
        {
            this.videoCapturePainter.EnqueueBuffer(new DataBuffer(imgData), 0);
        }

        /// <summary>
        /// 获取采集的头像.
        /// </summary>
        /// <returns></returns>
        public Bitmap GetHeadImage()
        {
            // Returns null before Start or while no frame has been painted; otherwise the caller
            // owns the new bitmap.
            if (this.videoCapturer == null)
            {
                return null;
            }
            Bitmap vedioImage = this.videoCapturePainter.GetFrame();
            if (vedioImage == null)
            {
                return null;
            }
            Rectangle selectionRect = this.regionSelecter.SelectedRegion;
            Bitmap outImage = new Bitmap(this.outputImageLength, this.outputImageLength);
            Graphics g = Graphics.FromImage(outImage);
            g.InterpolationMode = InterpolationMode.High;
            g.SmoothingMode = SmoothingMode.HighQuality;
            Rectangle destRect = new Rectangle(0, 0, outImage.Width, outImage.Height);
            // The selection is stretched to fill the square, so a 300x200 selection is scaled to
            // 150x150 and its aspect ratio changes.
            g.DrawImage(vedioImage, destRect, selectionRect, GraphicsUnit.Pixel);
            g.Dispose();

            return outImage;
        }

        /// <summary>
        /// 停止.
        /// </summary>
        public void Stop()
        {
            if (this.videoCapturer != null)
            {
                // The capturer is stopped and cleared before the painter is disposed, since its
                // frame handler writes into the painter.
                this.videoCapturer.Stop();
                this.videoCapturer = null;
                this.videoCapturePainter.Dispose();
                this.videoCapturePainter = null;
            }
        }

        /// <summary>
        /// 在用户选取了头像时被触发.
        /// </summary>
#pragma warning disable 1591
        public event CbGeneric<Bitmap> HeadImageSelected;
#pragma warning restore 1591

    }
}
