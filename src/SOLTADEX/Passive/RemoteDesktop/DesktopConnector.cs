using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ESBasic;

namespace SOLTADEX.Passive.RemoteDesktop
{
    /// <summary>
    /// Thin wrapper that forwards every property and method to the inner DynamicDesktopConnector
    /// and re-raises its events as its own, so callers never touch the inner connector.
    /// </summary>
    public class DesktopConnector : UserControl, IMultimediaConnector
    {
        private System.ComponentModel.IContainer components = null;
        private DynamicDesktopConnector dynamicDesktopViewer;

        #region 构造函数
        public DesktopConnector()
        {
            // Must run before anything else here, because it creates dynamicDesktopViewer; the
            // event bindings below would throw NullReferenceException on a null field otherwise.
            this.InitializeComponent();

            // Draw only in WM_PAINT into an off-screen buffer, so repeated frame redraws do not
            // flicker; AllPaintingInWmPaint takes effect only together with UserPaint.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            // Repaint on resize, since the stretched image depends on the control's size.
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            // Applies the styles set above to the control at once.
            this.UpdateStyles();

            //绑定事件的回调函数
            this.dynamicDesktopViewer.OwnerOutputChanged += new CbGeneric(this.NotifyOwnerOutputChanged);
            this.dynamicDesktopViewer.OwnerAllowControlChanged += new CbGeneric(this.NotifyOwnerAllowControlChanged);
            // Hands this control to the inner connector, presumably as its drawing target.
            this.dynamicDesktopViewer.SetViewer(this);

            this.dynamicDesktopViewer.ConnectEnded += new CbGeneric<ConnectResult>(this.NotifyConnectEnded);
            this.dynamicDesktopViewer.Disconnected += new CbGeneric<ConnectorDisconnectedType>(this.NotifyConnectorDisconnected);
            this.dynamicDesktopViewer.OwnerScreenResolutionChanged += new CbGeneric<Size>(this.NotifyOwnerScreenResolutionChanged);
        }
        #endregion

        #region 事件
        [Description(@"当检测到Owner的屏幕分辨率发生变化时，触发此事件。")]
        public event CbGeneric<System.Drawing.Size> OwnerScreenResolutionChanged;
        private void NotifyOwnerScreenResolutionChanged(System.Drawing.Size newResolution)
        {
            // An event with no subscribers is null, so invoking it unchecked would throw.
            if (this.OwnerScreenResolutionChanged != null)
            {
                this.OwnerScreenResolutionChanged(newResolution);
            }
        }

        [Description(@"当连接对方设备的尝试结束时，触发此事件。事件参数说明了连接的结果。")]
        public event CbGeneric<ConnectResult> ConnectEnded;
        private void NotifyConnectEnded(ConnectResult result)
        {
            if (this.ConnectEnded != null)
            {
                this.ConnectEnded(result);
            }
        }

        [Description(@"当与目标设备的连接断开时，触发该事件。")]
        public event CbGeneric<ConnectorDisconnectedType> Disconnected;
        private void NotifyConnectorDisconnected(ConnectorDisconnectedType disconnectType)
        {
            if (this.Disconnected != null)
            {
                this.Disconnected(disconnectType);
            }
        }

        [Description(@"当Owner桌面图像输出控制改变时，触发此事件。")]
        public event CbGeneric OwnerOutputChanged;
        [Description(@"当Owner对guest操作桌面的授权改变时，触发此事件。")]
        public event CbGeneric OwnerAllowControlChanged;
        private void NotifyOwnerOutputChanged()
        {
            if (this.OwnerOutputChanged != null)
            {
                this.OwnerOutputChanged();
            }
        }
        private void NotifyOwnerAllowControlChanged()
        {
            if (this.OwnerAllowControlChanged != null)
            {
                this.OwnerAllowControlChanged();
            }
        }
        #endregion

        #region 桌面相关的属性
        [Description(@"Owner是否输出了桌面图像。")]
        public bool OwnerOutput
        {
            get { return this.dynamicDesktopViewer.OwnerOutput; }
        }

        [Description(@"Owner是否允许操作桌面。注意其与WatchingOnly的区别：只有OwnerAllowControl为true的前提下，WatchingOnly的属性设置才有效果。")]
        public bool OwnerAllowControl
        {
            get { return this.dynamicDesktopViewer.OwnerAllowControl; }
        }

        [Description(@"远程桌面的尺寸（长和宽都已经修正为8的整数倍）。")]
        public Size DesktopSize
        {
            get { return this.dynamicDesktopViewer.DesktopSize; }
        }

        [Description(@"是否绘制马赛克帧。")]
        public bool DrawBadFrame
        {
            get { return this.dynamicDesktopViewer.DrawBadFrame; }
            set { this.dynamicDesktopViewer.DrawBadFrame = value; }
        }
        [Description(@"是否将屏幕图像自动拉伸成Viewer控件的大小。")]
        public bool AdaptiveToViewerSize
        {
            get { return this.dynamicDesktopViewer.AdaptiveToViewerSize; }
            set { this.dynamicDesktopViewer.AdaptiveToViewerSize = value; }
        }
        #endregion

        [Description(@"设备主人的UserID。")]
        public string OwnerID
        {
            get { return this.dynamicDesktopViewer.OwnerID; }
        }

        #region IMultimediaConnector成员
        [Description(@"与目标设备是否已连接？")]
        public bool Connected
        {
            get { return this.dynamicDesktopViewer.Connected; }
        }

        [Description(@"目标多媒体设备的类型。")]
        public MultimediaDeviceType MultimediaDeviceType
        {
            get { return this.dynamicDesktopViewer.MultimediaDeviceType; }
        }

        [Description(@"当调用BeginConnect连接Owner的设备时，如果Owner不在线，则等待对方上线的最长时间。如果超过这个时间，owner还没连接上来，则BeginConnect的结果仍然为TargetUserOffline。单位：秒。")]
        public int WaitOwnerOnlineSpanInSecs
        {
            // InitializeComponent sets this to 0 by default.
            get { return this.dynamicDesktopViewer.WaitOwnerOnlineSpanInSecs; }
            set { this.dynamicDesktopViewer.WaitOwnerOnlineSpanInSecs = value; }
        }


        [Description(@"连续多长时间没有新的帧绘制，就显示黑屏。若取值小于等于0，则表示不使用黑屏。单位：秒。")]
        public int MaxIdleSpan4BlackScreen
        {
            // InitializeComponent sets this to 5 seconds by default; 0 or less turns off the idle
            // black screen.
            set { this.dynamicDesktopViewer.MaxIdleSpan4BlackScreen = value; }
            get { return this.dynamicDesktopViewer.MaxIdleSpan4BlackScreen; }
        }

        [Description(@"是否在远程桌面上显示Owner的鼠标光标。注意：前提是WatchingOnly为true时，该属性设置才有效。")]
        public bool ShowMouseCursor
        {
            // InitializeComponent sets this to true by default.
            set { this.dynamicDesktopViewer.ShowMouseCursor = value; }
            get { return this.dynamicDesktopViewer.ShowMouseCursor; }
        }

        /// <summary>
        /// 开始连接目标用户。连接结束时会触发ConnectEnded事件。
        /// </summary>
        /// <param name="destUserID">目标用户的UserID</param>
        public void BeginConnect(string destUserID)
        {
            this.dynamicDesktopViewer.BeginConnect(destUserID);
        }//end method

        /// <summary>
        /// 断开与目标设备的连接。
        /// </summary>
        public void Disconnect()
        {
            this.dynamicDesktopViewer.Disconnect();
        }//end method

        /// <summary>
        /// 获取当前正在显示的截图。这是由于查看器需要对图像进行放大，所以该方法可以得到原始大小的远端桌面截图。
        /// </summary>
        /// <returns>桌面截图</returns>
        public Bitmap GetCurrentImage()
        {
            return this.dynamicDesktopViewer.GetCurrentImage();
        }
        #endregion

        #region 操作控制权相关的属性
        [Description(@"是否仅仅允许查看远程桌面，但是不能进行操作。")]
        public bool WatchingOnly
        {
            // InitializeComponent sets this to true by default, so the viewer cannot operate the
            // remote desktop until this is set to false, and even then only while
            // OwnerAllowControl is true.
            set { this.dynamicDesktopViewer.WatchingOnly = value; }
            get { return this.dynamicDesktopViewer.WatchingOnly; }
        }
        #endregion

        #region 输出控制相关
        /// <summary>
        /// 得到Owner的视频图像质量。
        /// </summary>
        /// <returns>视频图像质量</returns>
        public int GetVideoQuality()
        {
            return this.dynamicDesktopViewer.GetVideoQuality();
        }

        /// <summary>
        /// <para>更改owner桌面图像的输出开关。</para>
        /// </summary>
        public void ChangeOwnerOutput(bool output)
        {
            this.dynamicDesktopViewer.ChangeOwnerOutput(output);
        }

        /// <summary>
        /// <para>更改owner发送桌面数据的JEPG编码质量。</para>
        /// </summary>
        /// <param name="quality">编码质量</param>
        public void ChangeOwnerDesktopEncodeQuality(int quality)
        {
            this.dynamicDesktopViewer.ChangeOwnerDesktopEncodeQuality(quality);
        }
        #endregion

        #region Dispose
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // dynamicDesktopViewer is not disposed here directly; it was given this container when
            // it was constructed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Builds the container first, because dynamicDesktopViewer is constructed with it; the
        /// values set below are the control's defaults.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dynamicDesktopViewer = new DynamicDesktopConnector(this.components);
            this.SuspendLayout();
            // 
            // dynamicDesktopViewer
            // 
            this.dynamicDesktopViewer.DrawBadFrame = false;
            this.dynamicDesktopViewer.MaxIdleSpan4BlackScreen = 5;
            this.dynamicDesktopViewer.ShowMouseCursor = true;
            this.dynamicDesktopViewer.WaitOwnerOnlineSpanInSecs = 0;
            this.dynamicDesktopViewer.WatchingOnly = true;
            // 
            // DesktopConnector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = Resources3.StringTable.GetString(207114);
            this.Size = new System.Drawing.Size(230, 170);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Explicit interface implementation that exposes Control.IsDisposed through
        /// IMultimediaConnector.
        /// </summary>
        bool IMultimediaConnector.IsDisposed
        {
            get { return this.IsDisposed; }
        }
    }//end class
}
