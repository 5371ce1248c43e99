using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using App.Sizing;
using CameraCapture;
using Channel.Session;
using ESBasic.Loggers;
using GuestDevices;
using ImageRendering;
using MultimediaClient;
using ObjectSerialization;
using Serialization3;
using SOLTADEX;
using SOLTADEX.Passive.Video;

namespace RemoteDesktopHosting
{
    /// <summary>
    /// The local desktop as its guests see it: while there are guests and output is on, the screen
    /// (or the chosen region) is grabbed frameRate times a second, encoded and sent to every guest.
    /// Guests may query the picture size, output flag, quality and control permission, and ask to
    /// change the output and the quality.
    /// </summary>
    internal class RemoteDesktopHost : GuestDeviceBase, IGuestDevice
    {
        private readonly ChannelSession session;
        private readonly int frameRate;
        private readonly IAgileLogger logger;
        private System.Threading.Timer timer;
        private int grabbing;
        private FrameReader encoder;
        private Size encoderSize;
        private Rectangle? region;
        private int quality;
        private bool enabled = true;
        private bool inputEnabled;
        private int frameIndex;
        private bool disposed;

        public RemoteDesktopHost(string userID, ChannelSession session, int frameRate, int quality, Rectangle? region, IAgileLogger logger)
        {
            this.session = session;
            this.frameRate = frameRate > 0 ? frameRate : 1;
            this.quality = quality;
            this.region = region;
            this.logger = logger;
        }

        public MultimediaDeviceType MultimediaDeviceType
        {
            get { return MultimediaDeviceType.Desktop; }
        }

        public bool IsEnabled()
        {
            return this.enabled;
        }

        public void SetEnabled(bool output)
        {
            this.enabled = output;
            this.SendToGuests(DeviceCommand.OutputChanged, BitConverter.GetBytes(output));
        }

        public bool IsInputEnabledState()
        {
            return this.inputEnabled;
        }

        public void SetInputEnabled(bool allow)
        {
            this.inputEnabled = allow;
            this.SendToGuests(DeviceCommand.AllowControlChanged, BitConverter.GetBytes(allow));
        }

        public int GetQuality()
        {
            return this.quality;
        }

        public void SetQuality(int quality)
        {
            this.quality = quality;
        }

        public void SetRegion(Rectangle? region)
        {
            this.region = region;
            this.SendToGuests(DeviceCommand.VideoSizeChanged, CameraStreamer.EncodeSize(this.GetCaptureBounds().Size));
        }

        /// <summary>
        /// Starts a new frame sequence: the next frame sent is numbered 0.
        /// </summary>
        public void ResetSession()
        {
            this.frameIndex = 0;
        }

        private Rectangle GetCaptureBounds()
        {
            Rectangle bounds = this.region.HasValue ? this.region.Value : Screen.PrimaryScreen.Bounds;
            // Width is kept to a multiple of 4 so that the rows of the frame need no padding.
            return new Rectangle(bounds.X, bounds.Y, bounds.Width / 4 * 4, bounds.Height);
        }

        private void OnTimer(object state)
        {
            // A tick that comes while the last frame is still being grabbed is skipped, so slow
            // grabs never pile up on the thread pool.
            if (!this.enabled || this.disposed || Interlocked.Exchange(ref this.grabbing, 1) == 1)
            {
                return;
            }
            try
            {
                Rectangle bounds = this.GetCaptureBounds();
                byte[] raw = GrabScreen(bounds);
                if (this.encoder == null || this.encoderSize != bounds.Size)
                {
                    this.encoderSize = bounds.Size;
                    this.encoder = new FrameReader(BitmapInfoHeader.FromSize(bounds.Size), this.frameRate, CaptureMode.AudioBufferSource.Video, this.quality, 0);
                }
                byte index = (byte)this.frameIndex;
                byte[] encoded = (byte[])this.encoder.ReadFrameAt(raw, index, index == 0);
                this.frameIndex = (this.frameIndex + 1) % 256;
                foreach (string guest in this.GetGuests())
                {
                    this.session.SendVideoFrame(MultimediaDeviceType.Desktop, guest, index, (byte)this.quality, encoded);
                }
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, "RemoteDesktopHost", ErrorLevel.Standard);
            }
            finally
            {
                this.grabbing = 0;
            }
        }

        /// <summary>
        /// The screen area as bottom-up rows of 24-bit pixels, as the bitmap header describes.
        /// </summary>
        private static byte[] GrabScreen(Rectangle bounds)
        {
            using (Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }
                int rowLength = bounds.Width * 3;
                byte[] raw = new byte[rowLength * bounds.Height];
                BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bounds.Size), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                try
                {
                    for (int y = 0; y < bounds.Height; y++)
                    {
                        Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), raw, (bounds.Height - 1 - y) * rowLength, rowLength);
                    }
                }
                finally
                {
                    bitmap.UnlockBits(data);
                }
                return raw;
            }
        }

        private void SendToGuests(int commandType, byte[] data)
        {
            foreach (string guest in this.GetGuests())
            {
                this.session.SendCommand(guest, MultimediaDeviceType.Desktop, commandType, data);
            }
        }

        public bool IsRunning()
        {
            return !this.disposed;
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
                if (this.timer == null)
                {
                    this.timer = new System.Threading.Timer(new TimerCallback(this.OnTimer), null, 0, 1000 / this.frameRate);
                }
            }
        }

        public void Disconnect(string guestID)
        {
            lock (this.locker)
            {
                if (this.guests.Remove(guestID) && this.guests.Count == 0)
                {
                    this.StopTimer();
                }
            }
        }

        private void StopTimer()
        {
            if (this.timer != null)
            {
                this.timer.Dispose();
                this.timer = null;
            }
        }

        public void SendData(string guestID, int serviceType, byte[] request)
        {
            if (serviceType == DeviceCommand.ChangeOutput)
            {
                this.SetEnabled(BitConverter.ToBoolean(request, 0));
            }
            else if (serviceType == DeviceCommand.ChangeEncodeQuality)
            {
                this.SetQuality(BitConverter.ToInt32(request, 0));
            }
        }

        public byte[] ReceiveData(string guestID, int serviceType, byte[] request)
        {
            switch (serviceType)
            {
                case DeviceCommand.QueryState:
                    return PropertySerializer.GetInstance().Serialize222<CameraInfoContract>(new CameraInfoContract(this.GetCaptureBounds().Size, this.enabled));
                case DeviceCommand.QueryEncodeQuality:
                    return BitConverter.GetBytes(this.quality);
                case DeviceCommand.QueryAllowControl:
                    return BitConverter.GetBytes(this.inputEnabled);
                default:
                    return null;
            }
        }

        public void Reset()
        {
            lock (this.locker)
            {
                this.guests.Clear();
                this.StopTimer();
            }
        }

        public void Dispose()
        {
            this.disposed = true;
            this.Reset();
        }
    }
}
