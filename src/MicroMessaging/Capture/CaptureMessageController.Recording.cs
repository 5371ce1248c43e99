using System;
using System.Windows.Forms;
using Channel.Session;
using ESBasic;
using MediaCaching;
using SOLTADEX.Passive.MicroMessages;

namespace MicroMessaging.Capture
{
    // Recording of a micro message: audio frames and encoded camera frames between StartCapture
    // and StopCapture.
    internal partial class CaptureMessageController
    {
        private int frameIndex;

        public CaptureMessageController(ChannelSession session)
        {
            this.session = session;
            this.microMessageMode = MicroMessageMode.AudioAndVideo;
            this.videoQuality = 3;
            session.MicroMessageReceived += new CbGeneric<MicroMessage>(this.OnMicroMessageReceived);
        }

        /// <summary>
        /// Starts a recording; the camera preview goes to previewPanel when one is given.
        /// </summary>
        public void StartCapture(Control previewPanel)
        {
            if (!this.initialized)
            {
                throw new InvalidOperationException();
            }
            if (previewPanel != null && this.cameraConnector != null)
            {
                SetViewer4(this.cameraConnector, previewPanel);
            }
            this.frameBuffer = new FrameBuffer(GetCameraVideoSize(GetMultimediaManager()));
            this.frameIndex = 0;
            this.startTime = GetCurrentTime();
            this.isCapturing = true;
        }

        /// <summary>
        /// Ends the recording and returns it as a message from the current user.
        /// </summary>
        public MicroMessage StopCapture()
        {
            if (!this.isCapturing)
            {
                return null;
            }
            this.isCapturing = false;
            int span = (int)GetElapsedTime(GetCurrentTime(), this.startTime).TotalMilliseconds;
            MicroMessageContent content = (MicroMessageContent)GetInnerObject(this.frameBuffer);
            byte[] data = ObjectSerialization.PropertySerializer.GetInstance().Serialize222<MicroMessageContent>(content);
            return new MicroMessage((string)GetCurrentUserId(GetMultimediaManager()), this.microMessageMode, span, data);
        }

        private void OnAudioCaptured(byte[] frame)
        {
            object buffer = this.frameBuffer;
            if (this.isCapturing && buffer != null)
            {
                PushSinkData(buffer, frame);
            }
        }

        private void OnCameraFrameReceived(byte[] frame)
        {
            object buffer = this.frameBuffer;
            if (!this.isCapturing || buffer == null || this.frameReader == null)
            {
                return;
            }
            // The first frame and every tenth one after it are key frames.
            bool keyFrame = this.frameIndex % 10 == 0;
            object encoded = EncodeFrame(this.frameReader, frame, this.frameIndex, keyFrame);
            this.frameIndex++;
            if (encoded != null)
            {
                WriteSinkData(buffer, encoded);
            }
        }
    }
}
