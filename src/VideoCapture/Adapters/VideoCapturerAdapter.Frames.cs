using System;
using ESBasic;
using FjHvwODkj5HO5tiZNZH;
using ImageRendering;
using StatusProbes;
using SOLTADEX.Engine.Video;

namespace VideoCapture.Adapters
{
    // Set-up, per-frame encoding and resume of the capturer wrapper.
    internal partial class VideoCapturerAdapter
    {
        /// <summary>
        /// Wraps the capturer; frames are passed on at most frameRate times a second, raw through
        /// the buffer handlers and encoded at the given quality through VideoCaptured, with a key
        /// frame once a second. sink, when given, must be ready for a frame to be encoded.
        /// </summary>
        public VideoCapturerAdapter(IVideoCapturer capturer, int frameRate, int quality, IStatusProbe sink)
        {
            this.capturer = capturer;
            this.stateObject = sink;
            this.frameCount = frameRate > 0 ? frameRate : 1;
            this.frameInterval = 1000 / this.frameCount;
            this.frameBufferSize = quality;
            this.isActive = true;
            this.startTime = DateTime.Now;
            this.lastFrameTime = DateTime.MinValue;
            capturer.VideoCaptured += new CbGeneric<byte[]>(this.OnFrameCaptured);
            capturer.VideoError += new CbGeneric<Exception>(this.OnCapturerError);
            capturer.VideoSizeChanged += new CbGeneric<System.Drawing.Size>(this.OnVideoSizeChanged);
        }

        private void ProcessFrame(byte[] data)
        {
            this.lastFrameTime = DateTime.Now;
            FrameReader reader = (FrameReader)this.frameReader;
            if (reader == null || (this.stateObject != null && !IsSinkReady(this.stateObject)))
            {
                return;
            }
            bool keyFrame = this.frameCounter % this.frameCount == 0;
            byte[] encoded = (byte[])reader.ReadFrameAt(data, this.frameCounter, keyFrame);
            FrameEventArgs args = new FrameEventArgs((byte)this.frameCounter, keyFrame);
            this.frameCounter = (this.frameCounter + 1) % 256;
            if (encoded != null && this.videoCaptured != null)
            {
                this.videoCaptured(this, new DataBuffer(encoded), args);
            }
        }

        public void Resume()
        {
            this.Start();
        }
    }
}
