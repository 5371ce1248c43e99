using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using App.Rendering;
using App.Sizing;
using CameraCapture;
using ESBasic;
using ImageRendering;
using MultimediaClient;
using ObjectSerialization;
using Serialization3;
using SOLTADEX.Passive.Video;

namespace SOLTADEX.Passive
{
    /// <summary>
    /// Common part of the camera and desktop connectors: after connecting it asks the owner for the
    /// picture size and output flag, decodes the owner's frames, paints them on the viewer control
    /// and blanks the viewer after MaxIdleSpan4BlackScreen seconds without a frame. It follows the
    /// owner's output and size notices and sends the owner's change requests.
    /// </summary>
    public abstract class VideoViewerConnector : BaseConnectorComponent
    {
        private Control viewer;
        private FrameReader decoder;
        private ControlPaintCache paintCache;
        private System.Threading.Timer idleTimer;
        private DateTime lastFrameTime = DateTime.Now;
        private Size videoSize;
        private bool ownerOutput;
        private readonly object locker = new object();

        [Description("当Owner视频输出控制改变时，触发此事件。")]
        public event CbGeneric OwnerOutputChanged;

        protected VideoViewerConnector()
        {
            this.MaxIdleSpan4BlackScreen = 60;
        }

        protected VideoViewerConnector(IContainer container) : base(container)
        {
            this.MaxIdleSpan4BlackScreen = 60;
        }

        public bool OwnerOutput
        {
            get { return this.ownerOutput; }
        }

        public bool DrawBadFrame { get; set; }

        public int MaxIdleSpan4BlackScreen { get; set; }

        protected Size OwnerVideoSize
        {
            get { return this.videoSize; }
        }

        public void SetViewer(Control viewer)
        {
            lock (this.locker)
            {
                this.viewer = viewer;
                this.ResetPainter();
            }
        }

        public Bitmap GetCurrentImage()
        {
            ControlPaintCache cache = this.paintCache;
            return cache == null ? null : cache.GetSnapshot();
        }

        public int GetVideoQuality()
        {
            byte[] data = this.peer.QueryDevice(this.ownerUserId, this.MultimediaDeviceType, DeviceCommand.QueryEncodeQuality, null);
            return data == null ? 0 : BitConverter.ToInt32(data, 0);
        }

        public void ChangeOwnerOutput(bool output)
        {
            this.SendToOwner(DeviceCommand.ChangeOutput, BitConverter.GetBytes(output));
        }

        protected void SendToOwner(int commandType, byte[] data)
        {
            this.peer.SendCommand(this.ownerUserId, this.MultimediaDeviceType, commandType, data);
        }

        internal override void OnConnectSucceed()
        {
            byte[] data = this.peer.QueryDevice(this.ownerUserId, this.MultimediaDeviceType, DeviceCommand.QueryState, null);
            CameraInfoContract info = PropertySerializer.GetInstance().Deserialize<CameraInfoContract>(data, 0);
            this.ownerOutput = info.Output;
            this.SetVideoSize(info.VideoSize);
            this.lastFrameTime = DateTime.Now;
            this.peer.VideoFrameReceived += new CbGeneric<string, MultimediaDeviceType, byte, byte, byte[]>(this.OnVideoFrame);
            this.peer.AddCommandReceived(new CbGeneric<string, MultimediaDeviceType, int, byte[]>(this.OnOwnerCommand));
            this.idleTimer = new System.Threading.Timer(new TimerCallback(this.CheckIdle), null, 1000, 1000);
        }

        internal override void OnDisconnect()
        {
            this.peer.VideoFrameReceived -= new CbGeneric<string, MultimediaDeviceType, byte, byte, byte[]>(this.OnVideoFrame);
            this.peer.RemoveCommandReceived(new CbGeneric<string, MultimediaDeviceType, int, byte[]>(this.OnOwnerCommand));
            if (this.idleTimer != null)
            {
                this.idleTimer.Dispose();
                this.idleTimer = null;
            }
            this.ownerOutput = false;
            ControlPaintCache cache = this.paintCache;
            if (cache != null)
            {
                cache.Detach();
            }
        }

        private void OnOwnerCommand(string userID, MultimediaDeviceType deviceType, int commandType, byte[] data)
        {
            if (userID != this.ownerUserId || deviceType != this.MultimediaDeviceType)
            {
                return;
            }
            if (commandType == DeviceCommand.OutputChanged)
            {
                this.ownerOutput = BitConverter.ToBoolean(data, 0);
                if (this.OwnerOutputChanged != null)
                {
                    this.OwnerOutputChanged();
                }
                return;
            }
            if (commandType == DeviceCommand.VideoSizeChanged)
            {
                this.SetVideoSize(CameraStreamer.DecodeSize(data));
                this.OnOwnerVideoSizeChanged(this.videoSize);
                return;
            }
            this.OnOwnerNotice(commandType, data);
        }

        /// <summary>
        /// Notices other than output and size changes, for the subclass.
        /// </summary>
        internal virtual void OnOwnerNotice(int commandType, byte[] data)
        {
        }

        internal virtual void OnOwnerVideoSizeChanged(Size size)
        {
        }

        /// <summary>
        /// Each decoded frame, for the subclass.
        /// </summary>
        internal virtual void OnFrameDecoded(byte[] frame)
        {
        }

        private void SetVideoSize(Size size)
        {
            lock (this.locker)
            {
                this.videoSize = size;
                this.ResetPainter();
            }
        }

        private void ResetPainter()
        {
            if (this.decoder != null)
            {
                this.decoder.Dispose();
                this.decoder = null;
            }
            if (this.paintCache != null)
            {
                this.paintCache.Dispose();
                this.paintCache = null;
            }
            if (this.videoSize.Width <= 0 || this.videoSize.Height <= 0)
            {
                return;
            }
            BitmapInfoHeader header = BitmapInfoHeader.FromSize(this.videoSize);
            this.decoder = new FrameReader(header, 0, CaptureMode.AudioBufferSource.Compressed, 0, 0);
            if (this.viewer != null)
            {
                this.paintCache = new ControlPaintCache(this.viewer, header, false, new Rectangle(Point.Empty, this.viewer.ClientSize), null);
            }
        }

        private void OnVideoFrame(string userID, MultimediaDeviceType deviceType, byte frameIndex, byte quality, byte[] frameData)
        {
            if (userID != this.ownerUserId || deviceType != this.MultimediaDeviceType || this.peer.IsReconnecting())
            {
                return;
            }
            byte[] frame;
            ControlPaintCache cache;
            lock (this.locker)
            {
                if (this.decoder == null)
                {
                    return;
                }
                frame = (byte[])this.decoder.ReadFrame(new DataBuffer(frameData));
                cache = this.paintCache;
            }
            if (frame == null)
            {
                // A frame that does not decode is shown black only when bad frames are drawn.
                if (!this.DrawBadFrame)
                {
                    return;
                }
                frame = new byte[BitmapInfoHeader.FromSize(this.videoSize).ImageSize];
            }
            this.lastFrameTime = DateTime.Now;
            if (cache != null)
            {
                cache.EnqueueBuffer(new DataBuffer(frame), frameIndex);
            }
            this.OnFrameDecoded(frame);
        }

        private void CheckIdle(object state)
        {
            ControlPaintCache cache = this.paintCache;
            if (cache != null && (DateTime.Now - this.lastFrameTime).TotalSeconds >= this.MaxIdleSpan4BlackScreen)
            {
                cache.Detach();
            }
        }
    }
}
