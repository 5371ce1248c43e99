using System;
using System.Drawing;
using App.Capture;
using Channel.Session;
using ESBasic;
using ESBasic.Loggers;
using GuestDevices;
using MultimediaClient;
using ObjectSerialization;
using Serialization3;
using SOLTADEX;
using SOLTADEX.Engine.Video;
using SOLTADEX.Passive;
using SOLTADEX.Passive.Video;
using VideoCapture.Adapters;
using Video.Buffering;

namespace CameraCapture
{
    /// <summary>
    /// The local camera as its guests see it. The camera is opened by RegisterDevice and captures
    /// while there are guests; each encoded frame goes to every guest (the sending rate can be
    /// lowered and restored). Guests may query the camera's size and output flag and its encode
    /// quality, and ask to change the output, the size, the quality and the automatic quality
    /// adjustment.
    /// </summary>
    internal class CameraStreamer : GuestDeviceBase, IGuestDevice
    {
        private readonly ChannelSession session;
        private readonly IVideoCapturerFactory factory;
        private readonly int cameraIndex;
        private readonly int frameRate;
        private readonly bool useOriginFormatFirst;
        private readonly IAgileLogger logger;
        private Size videoSize;
        private int encodeQuality;
        private FrameDisardedMode discardMode;
        private VideoCapturerAdapter adapter;
        private bool previewing = true;
        private int sendRate;
        private DateTime lastSent = DateTime.MinValue;
        private bool disposed;
        private CbGeneric<MultimediaDeviceType, string> errorOccurred;
        private CbGeneric<Size> videoSizeChanged;

        /// <summary>
        /// Raised when a guest asks to switch the automatic quality adjustment.
        /// </summary>
        public event CbGeneric<bool> AutoAdjustRequested;

        public CameraStreamer(string userID, ChannelSession session, IVideoCapturerFactory factory, int cameraIndex, Size videoSize, int frameRate, int encodeQuality, FrameDisardedMode discardMode, bool useOriginFormatFirst, IAgileLogger logger)
        {
            this.session = session;
            this.factory = factory;
            this.cameraIndex = cameraIndex;
            this.videoSize = videoSize;
            this.frameRate = frameRate > 0 ? frameRate : 1;
            this.sendRate = this.frameRate;
            this.encodeQuality = encodeQuality;
            this.discardMode = discardMode;
            this.useOriginFormatFirst = useOriginFormatFirst;
            this.logger = logger;
        }

        public MultimediaDeviceType MultimediaDeviceType
        {
            get { return MultimediaDeviceType.Camera; }
        }

        public void AddErrorOccurred(CbGeneric<MultimediaDeviceType, string> handler)
        {
            this.errorOccurred += handler;
        }

        public void AddVideoSizeChanged(CbGeneric<Size> handler)
        {
            this.videoSizeChanged += handler;
        }

        public bool GetIsPreviewing()
        {
            return this.previewing;
        }

        /// <summary>
        /// Switches the output of video to guests on or off and tells every guest.
        /// </summary>
        public void SetIsPreviewing(bool output)
        {
            this.previewing = output;
            this.SendToGuests(DeviceCommand.OutputChanged, BitConverter.GetBytes(output));
        }

        public void SetDiscardMode(FrameDisardedMode mode)
        {
            this.discardMode = mode;
        }

        public int GetFrameRate()
        {
            return this.encodeQuality;
        }

        /// <summary>
        /// Sets the encode quality of the frames sent.
        /// </summary>
        public void SetFrameRate(int quality)
        {
            this.encodeQuality = quality;
            VideoCapturerAdapter current = this.adapter;
            if (current != null)
            {
                current.FrameBufferSize(quality);
            }
        }

        /// <summary>
        /// Reopens the camera at the new size; guests keep being served.
        /// </summary>
        public void ChangeVideoSize(Size size)
        {
            lock (this.locker)
            {
                this.videoSize = size;
                if (this.adapter == null)
                {
                    return;
                }
                this.CloseCapturer();
                this.RegisterDevice();
                if (this.guests.Count > 0 && this.adapter != null)
                {
                    this.adapter.Start();
                }
            }
            this.OnVideoSizeChanged(null, size);
        }

        /// <summary>
        /// Opens the camera if it is not open; a failure is reported through the error handlers.
        /// </summary>
        public void RegisterDevice()
        {
            lock (this.locker)
            {
                if (this.adapter != null || this.disposed)
                {
                    return;
                }
                try
                {
                    IVideoCapturer capturer = this.factory != null
                        ? this.factory.CreateVideoCapturer(this.cameraIndex, this.videoSize, this.frameRate)
                        : new DShowVideoCapturer(this.videoSize, this.cameraIndex, this.frameRate, this.logger, this.useOriginFormatFirst);
                    VideoCapturerAdapter created = new VideoCapturerAdapter(capturer, this.frameRate, this.encodeQuality, null);
                    created.AddVideoBufferHandler(new CbGeneric<IBufferVideoCapturer, DataBuffer>(this.OnRawFrame));
                    created.VideoCaptured += new CbGeneric<IBufferVideoCapturer, DataBuffer, FjHvwODkj5HO5tiZNZH.FrameEventArgs>(this.OnFrameEncoded);
                    created.VideoError += new CbGeneric<IBufferVideoCapturer, Exception>(this.OnVideoError);
                    created.VideoSizeChanged += new CbGeneric<IBufferVideoCapturer, Size>(this.OnVideoSizeChanged);
                    this.adapter = created;
                }
                catch (Exception ex)
                {
                    this.ReportError(ex);
                }
            }
        }

        // The adapter calls its buffer handler without a null check, so one is set; only encoded frames are sent.
        private void OnRawFrame(IBufferVideoCapturer source, DataBuffer frame)
        {
        }

        private void OnFrameEncoded(IBufferVideoCapturer source, DataBuffer frame, FjHvwODkj5HO5tiZNZH.FrameEventArgs args)
        {
            if (!this.previewing)
            {
                return;
            }
            // Frames beyond the current sending rate are dropped, key frames excepted.
            DateTime now = DateTime.Now;
            if (!args.IsKeyFrame && (now - this.lastSent).TotalMilliseconds < 1000.0 / this.sendRate * 0.9)
            {
                return;
            }
            this.lastSent = now;
            byte[] data = frame.GetPureData();
            foreach (string guest in this.GetGuests())
            {
                this.session.SendVideoFrame(MultimediaDeviceType.Camera, guest, args.FrameIndex, (byte)this.encodeQuality, data);
            }
        }

        private void OnVideoError(IBufferVideoCapturer source, Exception ex)
        {
            this.ReportError(ex);
        }

        private void OnVideoSizeChanged(IBufferVideoCapturer source, Size size)
        {
            this.videoSize = size;
            if (this.videoSizeChanged != null)
            {
                this.videoSizeChanged(size);
            }
            this.PublishCameraInfo();
        }

        private void ReportError(Exception ex)
        {
            this.logger.Log(ex, "CameraStreamer", ErrorLevel.Standard);
            if (this.errorOccurred != null)
            {
                this.errorOccurred(MultimediaDeviceType.Camera, ex.Message);
            }
        }

        /// <summary>
        /// Tells every guest the current video size.
        /// </summary>
        public void PublishCameraInfo()
        {
            this.SendToGuests(DeviceCommand.VideoSizeChanged, EncodeSize(this.videoSize));
        }

        /// <summary>
        /// Halves the sending rate, down to one frame a second.
        /// </summary>
        public void LowerFrameRate()
        {
            this.sendRate = Math.Max(1, this.sendRate / 2);
        }

        public void RestoreFrameRate()
        {
            this.sendRate = this.frameRate;
        }

        private void SendToGuests(int commandType, byte[] data)
        {
            foreach (string guest in this.GetGuests())
            {
                this.session.SendCommand(guest, MultimediaDeviceType.Camera, commandType, data);
            }
        }

        internal static byte[] EncodeSize(Size size)
        {
            byte[] data = new byte[8];
            Buffer.BlockCopy(BitConverter.GetBytes(size.Width), 0, data, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(size.Height), 0, data, 4, 4);
            return data;
        }

        internal static Size DecodeSize(byte[] data)
        {
            return new Size(BitConverter.ToInt32(data, 0), BitConverter.ToInt32(data, 4));
        }

        public bool IsRunning()
        {
            return this.adapter != null && !this.disposed;
        }

        public void Connect(string guestID)
        {
            lock (this.locker)
            {
                if (this.guests.Contains(guestID))
                {
                    return;
                }
                this.guests.Add(guestID);
                if (this.guests.Count == 1 && this.adapter != null)
                {
                    this.adapter.Start();
                }
            }
        }

        public void Disconnect(string guestID)
        {
            lock (this.locker)
            {
                if (this.guests.Remove(guestID) && this.guests.Count == 0 && this.adapter != null)
                {
                    this.adapter.Stop();
                }
            }
        }

        public void SendData(string guestID, int serviceType, byte[] request)
        {
            switch (serviceType)
            {
                case DeviceCommand.ChangeOutput:
                    this.SetIsPreviewing(BitConverter.ToBoolean(request, 0));
                    break;
                case DeviceCommand.ChangeVideoSize:
                    this.ChangeVideoSize(DecodeSize(request));
                    break;
                case DeviceCommand.ChangeVideoSizeBySum:
                    Size? matched = SOLTADEX.Tools.Camera.MatchCameraVideoSize(this.cameraIndex, BitConverter.ToInt32(request, 0));
                    if (matched.HasValue)
                    {
                        this.ChangeVideoSize(matched.Value);
                    }
                    break;
                case DeviceCommand.ChangeEncodeQuality:
                    this.SetFrameRate(BitConverter.ToInt32(request, 0));
                    break;
                case DeviceCommand.ChangeAutoAdjustQuality:
                    if (this.AutoAdjustRequested != null)
                    {
                        this.AutoAdjustRequested(BitConverter.ToBoolean(request, 0));
                    }
                    break;
            }
        }

        public byte[] ReceiveData(string guestID, int serviceType, byte[] request)
        {
            if (serviceType == DeviceCommand.QueryState)
            {
                return PropertySerializer.GetInstance().Serialize222<CameraInfoContract>(new CameraInfoContract(this.videoSize, this.previewing));
            }
            if (serviceType == DeviceCommand.QueryEncodeQuality)
            {
                return BitConverter.GetBytes(this.encodeQuality);
            }
            return null;
        }

        public void Reset()
        {
            lock (this.locker)
            {
                this.guests.Clear();
                if (this.adapter != null)
                {
                    this.adapter.Stop();
                }
            }
        }

        private void CloseCapturer()
        {
            if (this.adapter != null)
            {
                this.adapter.Dispose();
                this.adapter = null;
            }
        }

        public void Dispose()
        {
            lock (this.locker)
            {
                this.disposed = true;
                this.guests.Clear();
                this.CloseCapturer();
            }
        }
    }
}
