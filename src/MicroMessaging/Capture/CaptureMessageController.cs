using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Sizing;
using CaptureMode;
using Channel.Session;
using ESBasic;
using ImageRendering;
using Licensing4;
using MediaCaching;
using SOLTADEX.Passive;
using SOLTADEX.Passive.MicroMessages;
using SOLTADEX.Passive.Video;
using Resources3;
using ScreenFrames;

namespace MicroMessaging.Capture
{
    internal partial class CaptureMessageController : IDisposable, IMicroMessageController
    {
        private object session;
        private object audioCapturer;
        private object cameraConnector;
        private object frameReader;
        private DateTime startTime;
        private bool initialized;
        private MicroMessageMode microMessageMode;
        private bool isCapturing;
        private int videoQuality;
        private object frameBuffer;

        public event CbGeneric<MicroMessage> MicroMessageReceived;

        public bool Initialized
        {
            get { return initialized; }
        }

        public MicroMessageMode MicroMessageMode
        {
            get { return microMessageMode; }
            set
            {
                // The mode can only change before Initialize, because it decides which devices get
                // opened. Setting the same value again after initialization is allowed.
                if (initialized && microMessageMode != value)
                {
                    throw new Exception(StringTable.GetString(183900));
                }
                microMessageMode = value;
            }
        }

        public bool IsCapturing
        {
            get { return isCapturing; }
        }

        public int VideoQuality
        {
            get
            {
                if (frameReader != null)
                {
                    return GetEncodedFrameCount(frameReader) / 3;
                }
                return videoQuality;
            }
            set
            {
                // Accepts 0 to 10 inclusive. The encoder holds three times this value, so quality
                // 4 is stored as 12 and reads back as 12 / 3 = 4.
                if (value < 0 || value > 10)
                {
                    throw new ArgumentOutOfRangeException(StringTable.GetString(184016), StringTable.GetString(184044));
                }
                videoQuality = value;
                if (frameReader != null)
                {
                    SetEncoderValue(frameReader, videoQuality * 3);
                }
            }
        }

        private void OnMicroMessageReceived(MicroMessage message)
        {
            // With no subscribers the message is dropped.
            if (MicroMessageReceived != null)
            {
                MicroMessageReceived(message);
            }
        }

        public void Initialize()
        {
            // Calling Initialize again does nothing, so devices are never opened twice.
            if (initialized)
            {
                return;
            }
            // Every mode except JustVideo opens the microphone.
            if (microMessageMode != MicroMessageMode.JustVideo)
            {
                audioCapturer = new FrameGrabber(GetMicrophoneDeviceIndex(GetMultimediaManager()));
                ((FrameGrabber)audioCapturer).AddFrameHandler(new CbGeneric<byte[]>(OnAudioCaptured));
                StartAudioRecorder(audioCapturer);
            }
            // Every mode except JustAudio opens the camera and its frame reader.
            if (microMessageMode != MicroMessageMode.JustAudio)
            {
                cameraConnector = new DynamicCameraConnector();
                BitmapInfoHeader header = CreateFrameSize(GetCameraVideoSize(GetMultimediaManager()));
                frameReader = new FrameReader(header, 6, AudioBufferSource.Compressed, videoQuality * 3, 0);
                ((DynamicCameraConnector)cameraConnector).FrameReceived += new CbGeneric<byte[]>(OnCameraFrameReceived);
                ConnectConnector(cameraConnector, GetCurrentUserId(GetMultimediaManager()));
            }
            // The start time is taken only after the devices have been started.
            startTime = GetCurrentTime();
            // This flag is set last, once every device in the chosen mode has been set up.
            initialized = true;
        }

        public void StartCapture()
        {
            StartCapture(null);
        }

        public void Dispose()
        {
            // Before initialization there is nothing to release.
            if (!initialized)
            {
                return;
            }
            if (audioCapturer != null)
            {
                StopAudioRecorder(audioCapturer);
                audioCapturer = null;
            }
            // The connector and the frame reader are created together in the camera modes, so they
            // are released together.
            if (cameraConnector != null)
            {
                // The connector is disconnected before it is disposed.
                DisconnectConnector(cameraConnector);
                DisposeConnector(cameraConnector);
                cameraConnector = null;
                DisposeEncoder(frameReader);
                frameReader = null;
            }
            // Clearing the flag lets the mode be changed and Initialize run again.
            initialized = false;
        }

        public void Send(MicroMessage message, string destUserID)
        {
            SendMessage(session, destUserID, message);
        }

        /// <summary>
        /// The helpers below cast their object arguments to concrete types. An argument of another
        /// type throws InvalidCastException.
        /// </summary>
        internal static int GetEncodedFrameCount(object reader)
        {
            return ((FrameReader)reader).GetLastIndex();
        }

        internal static void SetEncoderValue(object reader, int value)
        {
            ((FrameReader)reader).SetLastIndex(value);
        }

        internal static DateTime GetCurrentTime()
        {
            // This is local time, so a clock change between two readings also moves the elapsed
            // time.
            return DateTime.Now;
        }

        internal static object GetMultimediaManager()
        {
            return MultimediaManagerFactory.GetSingleton();
        }

        internal static int GetMicrophoneDeviceIndex(object manager)
        {
            return ((IMultimediaManager)manager).MicrophoneDeviceIndex;
        }

        internal static void StartAudioRecorder(object grabber)
        {
            ((FrameGrabber)grabber).Start();
        }

        internal static Size GetCameraVideoSize(object manager)
        {
            return ((IMultimediaManager)manager).CameraVideoSize;
        }

        internal static BitmapInfoHeader CreateFrameSize(Size size)
        {
            return BitmapInfoHeader.FromSize(size);
        }

        internal static object GetCurrentUserId(object manager)
        {
            return ((IMultimediaManager)manager).CurrentUserID;
        }

        internal static void ConnectConnector(object connector, object userId)
        {
            ((BaseConnectorComponent)connector).BeginConnect((string)userId);
        }

        internal static bool IsConnected(object channelSession)
        {
            return ((ChannelSession)channelSession).Connected;
        }

        internal static bool CheckStatus()
        {
            return LicenseGuard.MatchesExpectedToken();
        }

        internal static TimeSpan GetElapsedTime(DateTime end, DateTime start)
        {
            // The result is negative if end comes before start.
            return end - start;
        }

        internal static void SetViewer4(object connector, object viewer)
        {
            ((DynamicCameraConnector)connector).SetViewer((Control)viewer);
        }

        internal static object GetInnerObject(object buffer)
        {
            return ((FrameBuffer)buffer).GetMessageContent();
        }

        internal static int GetSinkCount(object buffer)
        {
            return ((FrameBuffer)buffer).FrameCount();
        }

        internal static object EncodeFrame(object reader, object data, int index, bool keyFrame)
        {
            return ((FrameReader)reader).ReadFrameAt((byte[])data, index, keyFrame);
        }

        internal static int GetBufferLength(object buffer)
        {
            return ((DataBuffer)buffer).Length;
        }

        internal static object GetBufferData(object buffer)
        {
            return ((DataBuffer)buffer).Data;
        }

        internal static int GetBufferOffset(object buffer)
        {
            return ((DataBuffer)buffer).Offset;
        }

        internal static void CopyBuffer(object source, int sourceOffset, object destination, int destinationOffset, int count)
        {
            // Buffer.BlockCopy counts bytes, not elements, and only works on arrays of primitive
            // types. It throws if either range runs past its array.
            Buffer.BlockCopy((Array)source, sourceOffset, (Array)destination, destinationOffset, count);
        }

        internal static void WriteSinkData(object buffer, object data)
        {
            ((FrameBuffer)buffer).AddKeyedFrame((byte[])data);
        }

        internal static void PushSinkData(object buffer, object data)
        {
            ((FrameBuffer)buffer).AddFrame((byte[])data);
        }

        internal static void StopAudioRecorder(object grabber)
        {
            ((FrameGrabber)grabber).Stop();
        }

        internal static void DisconnectConnector(object connector)
        {
            ((BaseConnectorComponent)connector).Disconnect();
        }

        internal static void DisposeConnector(object connector)
        {
            ((Component)connector).Dispose();
        }

        internal static void DisposeEncoder(object reader)
        {
            ((FrameReader)reader).Dispose();
        }

        internal static void SendMessage(object channelSession, object destUserId, object message)
        {
            ((ChannelSession)channelSession).SendMicroMessage((string)destUserId, (MicroMessage)message);
        }
    }
}
