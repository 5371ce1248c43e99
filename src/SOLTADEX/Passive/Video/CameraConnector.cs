using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SOLTADEX.Passive.Video
{
    public partial class CameraConnector : UserControl, IMultimediaConnector
    {
        [Description("当检测到Owner的摄像头采集的视频大小发生变化时，触发此事件。")]
        public event ESBasic.CbGeneric<System.Drawing.Size> OwnerCameraVideoSizeChanged;

        [Description("当Owner视频输出控制改变时，触发此事件。")]
        public event ESBasic.CbGeneric OwnerOutputChanged;

        [Description("Owner是否输出了视频。")]
        public bool OwnerOutput
        {
            get { return this.core.OwnerOutput; }
        }   

        [Description("视频的尺寸（长和宽都已经修正为8的整数倍）。")]
        public Size VideoSize
        {
            get
            {
                return this.core.VideoSize;
            }
        }

        [Description("是否绘制马赛克帧。")]
        public bool DrawBadFrame
        {
            get { return this.core.DrawBadFrame; }
            set { this.core.DrawBadFrame = value; }
        }

        public CameraConnector()
        {
            InitializeComponent();

            // Core events are re-raised from this control, so callers subscribe here and never
            // reach the core directly.
            this.core.OwnerCameraVideoSizeChanged += new ESBasic.CbGeneric<System.Drawing.Size>(core_OwnerCameraVideoSizeChanged);
            this.core.ConnectEnded += new ESBasic.CbGeneric<ConnectResult>(core_ConnectEnded);
            this.core.Disconnected += new ESBasic.CbGeneric<ConnectorDisconnectedType>(core_Disconnected);
            this.core.OwnerOutputChanged += new ESBasic.CbGeneric(core_OwnerOutputChanged);

            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together, each
            // repaint is drawn off-screen within WM_PAINT alone, with no separate background
            // erase, so frequent frame redraws do not flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Any resize invalidates the whole client area, not only the newly exposed part.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // UpdateStyles pushes the styles set above onto the control's existing window.
            this.UpdateStyles();

            // Done last, so the core gets a control whose paint styles are already set.
            this.core.SetViewer(this);
        }

        /// <summary>
        /// Each of these handlers forwards only when someone has subscribed. With no subscriber,
        /// the core event is dropped.
        /// </summary>
        private void core_OwnerOutputChanged()
        {
            if (this.OwnerOutputChanged != null)
            {
                this.OwnerOutputChanged();
            }
        }

        private void core_OwnerCameraVideoSizeChanged(Size size)
        {
            if (this.OwnerCameraVideoSizeChanged != null)
            {
                this.OwnerCameraVideoSizeChanged(size);
            }
        }

        private void core_Disconnected(ConnectorDisconnectedType type)
        {
            if (this.Disconnected != null)
            {
                this.Disconnected(type);
            }
        }

        private void core_ConnectEnded(ConnectResult result)
        {
            if (this.ConnectEnded != null)
            {
                this.ConnectEnded(result);
            }
        }

        [Description("当连接目标多媒体设备的尝试（由BeginConnect发起）结束时，触发此事件。")]
        public event ESBasic.CbGeneric<ConnectResult> ConnectEnded;

        [Description("当与目标多媒体设备的连接断开时，触发该事件。")]
        public event ESBasic.CbGeneric<ConnectorDisconnectedType> Disconnected;

        [Description("设备主人的UserID。")]
        public string OwnerID
        {
            get { string a = this.core.OwnerID; return a; }
        }

        [Description("与目标设备是否已连接？")]
        public bool Connected
        {
            get { return this.core.Connected; }
        }

        [Description("目标多媒体设备的类型。")]
        public MultimediaDeviceType MultimediaDeviceType
        {
            get { var m = this.core.MultimediaDeviceType; return m; }
        }

        [Description("当调用BeginConnect连接Owner的设备时，如果Owner不在线，则等待对方上线的最长时间。如果超过这个时间，owner还没连接上来，则BeginConnect的结果仍然为TargetUserOffline。单位：秒。")]
        public int WaitOwnerOnlineSpanInSecs
        {
            get { int w = this.core.WaitOwnerOnlineSpanInSecs; return w; }
            set { this.core.WaitOwnerOnlineSpanInSecs = value; }
        }

        public void BeginConnect(string destUserID)
        {
            this.core.BeginConnect(destUserID);
        }

        public void Disconnect()
        {
            this.core.Disconnect();
        }

        [Description("连续多长时间没有新的帧绘制，就显示黑屏。单位：秒。")]
        public int MaxIdleSpan4BlackScreen
        {
            get { int m = this.core.MaxIdleSpan4BlackScreen; return m; }
            set { this.core.MaxIdleSpan4BlackScreen = value; }
        }

        [Description("[从Guest的角度]如果连接了同一个Owner的摄像头和话筒，那么，CameraConnector在播放视频时是否自动与音频保持同步。")]
        public bool AutoSynchronizeVideoToAudio
        {
            get { return this.core.AutoSynchronizeVideoToAudio; }
            set { this.core.AutoSynchronizeVideoToAudio = value; }
        }

        public Bitmap GetCurrentImage()
        {
            return this.core.GetCurrentImage();
        }

        protected override void Dispose(bool disposing)
        {
            // The container that core was created with is released only on the Dispose() path. It
            // is not released on the finalizer path, where disposing is false.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public int GetVideoQuality()
        {
            return this.core.GetVideoQuality();
        }

        public void ChangeOwnerCameraVideoSize(Size newSize)
        {
            this.core.ChangeOwnerCameraVideoSize(newSize);
        }

        public void ChangeOwnerCameraVideoSize(int widthAddHeight)
        {
            this.core.ChangeOwnerCameraVideoSize(widthAddHeight);
        }

        public void ChangeOwnerOutput(bool output)
        {
            this.core.ChangeOwnerOutput(output);
        }

        public void ChangeOwnerAutoAdjustCameraEncodeQuality(bool autoAdjust)
        {
            this.core.ChangeOwnerAutoAdjustCameraEncodeQuality(autoAdjust);
        }

        public void ChangeOwnerCameraEncodeQuality(int quality)
        {
            this.core.ChangeOwnerCameraEncodeQuality(quality);
        }

        /// <summary>
        /// Implemented explicitly so the interface reads Control.IsDisposed without adding a second
        /// public member.
        /// </summary>
        bool IMultimediaConnector.IsDisposed
        {
            get { bool i = this.IsDisposed; return i; }
        }
    }
}
