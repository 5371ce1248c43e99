using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using App.Sizing;
using ImageRendering;
using CaptureMode;
using SOLTADEX.Engine.Video;
using Video.Buffering;
using ESBasic;
using FjHvwODkj5HO5tiZNZH;
using StatusProbes;

namespace VideoCapture.Adapters
{
    internal partial class VideoCapturerAdapter : IDisposable, IBufferVideoCapturer
    {
        /// <summary>
        /// The fields below are typed as object and cast in the static helpers, so a value of the
        /// wrong type fails only at that cast.
        /// </summary>
        private object stateObject;
        private object frameReader;
        /// <summary>
        /// Minimum spacing between passed-on frames, in milliseconds, as OnFrameCaptured compares
        /// it with TotalMilliseconds.
        /// </summary>
        private int frameInterval;
        private CbGeneric<IBufferVideoCapturer, DataBuffer> videoBufferHandler;
        private CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> videoCaptured;
        private CbGeneric<IBufferVideoCapturer, Exception> videoError;
        private CbGeneric<IBufferVideoCapturer, Size> videoSizeChanged;
        private object capturer;
        private bool isActive;
        /// <summary>
        /// Holds the buffer size while no reader exists, and is handed to each new reader built in
        /// Start or OnVideoSizeChanged.
        /// </summary>
        private int frameBufferSize;
        private int readerOption;
        private DateTime startTime;
        private int frameCount;
        private int frameCounter;
        private CbGeneric<int, int> intPairHandler;
        private DateTime lastFrameTime;
        private object helperState;
        private object callbackState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void AddVideoBufferHandler(CbGeneric<IBufferVideoCapturer, DataBuffer> handler)
        {
            // Lock-free add: the new list is published only if the field still holds the list it
            // was built from, otherwise the loop retries with the current value.
            CbGeneric<IBufferVideoCapturer, DataBuffer> cbGeneric = this.videoBufferHandler;
            CbGeneric<IBufferVideoCapturer, DataBuffer> cbGeneric2;
            do
            {
                cbGeneric2 = cbGeneric;
                CbGeneric<IBufferVideoCapturer, DataBuffer> cbGeneric3 = (CbGeneric<IBufferVideoCapturer, DataBuffer>)Delegate.Combine(cbGeneric2, handler);
                cbGeneric = Interlocked.CompareExchange<CbGeneric<IBufferVideoCapturer, DataBuffer>>(ref this.videoBufferHandler, cbGeneric3, cbGeneric2);
            }
            while (cbGeneric != cbGeneric2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void RemoveVideoBufferHandler(CbGeneric<IBufferVideoCapturer, DataBuffer> handler)
        {
            // Same compare-and-retry pattern as the add; removing a handler that is not subscribed
            // leaves the list unchanged, and removing the last one leaves null.
            CbGeneric<IBufferVideoCapturer, DataBuffer> cbGeneric = this.videoBufferHandler;
            CbGeneric<IBufferVideoCapturer, DataBuffer> cbGeneric2;
            do
            {
                cbGeneric2 = cbGeneric;
                CbGeneric<IBufferVideoCapturer, DataBuffer> cbGeneric3 = (CbGeneric<IBufferVideoCapturer, DataBuffer>)Delegate.Remove(cbGeneric2, handler);
                cbGeneric = Interlocked.CompareExchange<CbGeneric<IBufferVideoCapturer, DataBuffer>>(ref this.videoBufferHandler, cbGeneric3, cbGeneric2);
            }
            while (cbGeneric != cbGeneric2);
        }

        public event CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> VideoCaptured
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Each accessor below uses the same compare-and-retry loop so concurrent
                // subscribers never overwrite each other.
                CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> cbGeneric = this.videoCaptured;
                CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> cbGeneric2;
                do
                {
                    cbGeneric2 = cbGeneric;
                    CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> cbGeneric3 = (CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs>)Delegate.Combine(cbGeneric2, value);
                    cbGeneric = Interlocked.CompareExchange<CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs>>(ref this.videoCaptured, cbGeneric3, cbGeneric2);
                }
                while (cbGeneric != cbGeneric2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> cbGeneric = this.videoCaptured;
                CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> cbGeneric2;
                do
                {
                    cbGeneric2 = cbGeneric;
                    CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> cbGeneric3 = (CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs>)Delegate.Remove(cbGeneric2, value);
                    cbGeneric = Interlocked.CompareExchange<CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs>>(ref this.videoCaptured, cbGeneric3, cbGeneric2);
                }
                while (cbGeneric != cbGeneric2);
            }
        }

        public event CbGeneric<IBufferVideoCapturer, Exception> VideoError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                CbGeneric<IBufferVideoCapturer, Exception> cbGeneric = this.videoError;
                CbGeneric<IBufferVideoCapturer, Exception> cbGeneric2;
                do
                {
                    cbGeneric2 = cbGeneric;
                    CbGeneric<IBufferVideoCapturer, Exception> cbGeneric3 = (CbGeneric<IBufferVideoCapturer, Exception>)Delegate.Combine(cbGeneric2, value);
                    cbGeneric = Interlocked.CompareExchange<CbGeneric<IBufferVideoCapturer, Exception>>(ref this.videoError, cbGeneric3, cbGeneric2);
                }
                while (cbGeneric != cbGeneric2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                CbGeneric<IBufferVideoCapturer, Exception> cbGeneric = this.videoError;
                CbGeneric<IBufferVideoCapturer, Exception> cbGeneric2;
                do
                {
                    cbGeneric2 = cbGeneric;
                    CbGeneric<IBufferVideoCapturer, Exception> cbGeneric3 = (CbGeneric<IBufferVideoCapturer, Exception>)Delegate.Remove(cbGeneric2, value);
                    cbGeneric = Interlocked.CompareExchange<CbGeneric<IBufferVideoCapturer, Exception>>(ref this.videoError, cbGeneric3, cbGeneric2);
                }
                while (cbGeneric != cbGeneric2);
            }
        }

        public event CbGeneric<IBufferVideoCapturer, Size> VideoSizeChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                CbGeneric<IBufferVideoCapturer, Size> cbGeneric = this.videoSizeChanged;
                CbGeneric<IBufferVideoCapturer, Size> cbGeneric2;
                do
                {
                    cbGeneric2 = cbGeneric;
                    CbGeneric<IBufferVideoCapturer, Size> cbGeneric3 = (CbGeneric<IBufferVideoCapturer, Size>)Delegate.Combine(cbGeneric2, value);
                    cbGeneric = Interlocked.CompareExchange<CbGeneric<IBufferVideoCapturer, Size>>(ref this.videoSizeChanged, cbGeneric3, cbGeneric2);
                }
                while (cbGeneric != cbGeneric2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                CbGeneric<IBufferVideoCapturer, Size> cbGeneric = this.videoSizeChanged;
                CbGeneric<IBufferVideoCapturer, Size> cbGeneric2;
                do
                {
                    cbGeneric2 = cbGeneric;
                    CbGeneric<IBufferVideoCapturer, Size> cbGeneric3 = (CbGeneric<IBufferVideoCapturer, Size>)Delegate.Remove(cbGeneric2, value);
                    cbGeneric = Interlocked.CompareExchange<CbGeneric<IBufferVideoCapturer, Size>>(ref this.videoSizeChanged, cbGeneric3, cbGeneric2);
                }
                while (cbGeneric != cbGeneric2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public IVideoCapturer Capturer()
        {
            return (IVideoCapturer)this.capturer;
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsActive()
        {
            return this.isActive;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int FrameBufferSize()
        {
            // Without a reader the stored value is reported; with one, the reader's own value is
            // the current one.
            if (this.frameReader == null)
            {
                return this.frameBufferSize;
            }
            return VideoCapturerAdapter.GetSessionFrameRate(this.frameReader);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void FrameBufferSize(int value)
        {
            if (this.frameReader == null)
            {
                this.frameBufferSize = value;
                return;
            }
            // Read back after writing so the field holds whatever the reader reports, and a reader
            // rebuilt later starts from that value.
            VideoCapturerAdapter.SetSessionFrameRate(this.frameReader, value);
            this.frameBufferSize = VideoCapturerAdapter.GetSessionFrameRate(this.frameReader);
        }

        public Size VideoSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return VideoCapturerAdapter.GetCapturerSize(this.capturer);
            }
        }

        public bool IsCapturing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return VideoCapturerAdapter.GetCapturerIsCapturing(this.capturer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetFrameRate()
        {
            return VideoCapturerAdapter.GetCapturerFrameRate(this.capturer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnVideoSizeChanged(Size size)
        {
            // A size change matters only while a reader is in use; otherwise the next Start builds
            // one from the capturer's current size.
            if (!this.isActive || this.frameReader == null)
            {
                return;
            }
            // The old reader is released before the new one replaces it, so only one reader is
            // alive at a time.
            VideoCapturerAdapter.DisposeSession(this.frameReader);
            BitmapInfoHeader bitmapInfoHeader = VideoCapturerAdapter.CreateFrameLayout(size);
            // The new reader keeps the current frame rate, buffer size and reader option; only the
            // frame layout follows the new size.
            this.frameReader = new FrameReader(bitmapInfoHeader, VideoCapturerAdapter.GetCapturerFrameRate(this.capturer), AudioBufferSource.Video, this.frameBufferSize, this.readerOption);
            // Raised after the reader is replaced, so handlers already see the reader for the new
            // size.
            CbGeneric<IBufferVideoCapturer, Size> sizeHandler = this.videoSizeChanged;
            if (sizeHandler != null)
            {
                sizeHandler(this, size);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCapturerError(Exception exception)
        {
            CbGeneric<IBufferVideoCapturer, Exception> errorHandler = this.videoError;
            if (errorHandler != null)
            {
                errorHandler(this, exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void AddIntPairHandler(CbGeneric<int, int> handler)
        {
            CbGeneric<int, int> cbGeneric = this.intPairHandler;
            CbGeneric<int, int> cbGeneric2;
            do
            {
                cbGeneric2 = cbGeneric;
                CbGeneric<int, int> cbGeneric3 = (CbGeneric<int, int>)Delegate.Combine(cbGeneric2, handler);
                cbGeneric = Interlocked.CompareExchange<CbGeneric<int, int>>(ref this.intPairHandler, cbGeneric3, cbGeneric2);
            }
            while (cbGeneric != cbGeneric2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void RemoveIntPairHandler(CbGeneric<int, int> handler)
        {
            CbGeneric<int, int> cbGeneric = this.intPairHandler;
            CbGeneric<int, int> cbGeneric2;
            do
            {
                cbGeneric2 = cbGeneric;
                CbGeneric<int, int> cbGeneric3 = (CbGeneric<int, int>)Delegate.Remove(cbGeneric2, handler);
                cbGeneric = Interlocked.CompareExchange<CbGeneric<int, int>>(ref this.intPairHandler, cbGeneric3, cbGeneric2);
            }
            while (cbGeneric != cbGeneric2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFrameCaptured(byte[] data)
        {
            // Time since lastFrameTime, measured as now minus that time.
            TimeSpan timeSpan = VideoCapturerAdapter.GetElapsed(VideoCapturerAdapter.GetNow(), this.lastFrameTime);
            // Frames arriving earlier than 90% of the interval are dropped. With an interval of
            // 100 ms, a frame 85 ms after the last one is skipped and one 92 ms after it is passed
            // on; the 10% slack keeps slightly early frames from being lost.
            if (timeSpan.TotalMilliseconds < this.frameInterval * 0.9)
            {
                return;
            }
            // Buffer handlers get the frame before ProcessFrame handles it.
            CbGeneric<IBufferVideoCapturer, DataBuffer> bufferHandler = this.videoBufferHandler;
            if (bufferHandler != null)
            {
                bufferHandler(this, new DataBuffer(data));
            }
            this.ProcessFrame(data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start()
        {
            // The reader is built only when the adapter is active, and before the capturer starts,
            // so it is in place when frames begin.
            if (this.isActive)
            {
                BitmapInfoHeader bitmapInfoHeader = VideoCapturerAdapter.CreateFrameLayout(VideoCapturerAdapter.GetCapturerSize(this.capturer));
                this.frameReader = new FrameReader(bitmapInfoHeader, VideoCapturerAdapter.GetCapturerFrameRate(this.capturer), AudioBufferSource.Video, this.frameBufferSize, this.readerOption);
            }
            VideoCapturerAdapter.StartCapturer(this.capturer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {
            // The capturer is stopped before the reader is released, so no new frame reaches a
            // disposed reader.
            VideoCapturerAdapter.StopCapturer(this.capturer);
            if (this.frameReader == null)
            {
                return;
            }
            VideoCapturerAdapter.DisposeSession(this.frameReader);
            // Cleared so a second Stop skips disposal and FrameBufferSize falls back to the stored
            // field.
            this.frameReader = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Pause()
        {
            // Stop runs asynchronously through the delegate's BeginInvoke, so Pause returns at
            // once and the capturer may still be running when it does.
            CbGeneric param = new CbGeneric(this.Stop);
            VideoCapturerAdapter.BeginInvokeHandler(param, null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Stop releases the reader first; the capturer is disposed last.
            this.Stop();
            VideoCapturerAdapter.DisposeCapturer(this.capturer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSessionFrameRate(object session)
        {
            // The reader's last index is what this class reports as the frame buffer size.
            return ((FrameReader)session).GetLastIndex();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSessionFrameRate(object session, int value)
        {
            ((FrameReader)session).SetLastIndex(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetCapturerSize(object videoCapturer)
        {
            return ((IVideoCapturer)videoCapturer).VideoSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCapturerIsCapturing(object videoCapturer)
        {
            return ((IVideoCapturer)videoCapturer).IsCapturing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCapturerFrameRate(object videoCapturer)
        {
            return ((IVideoCapturer)videoCapturer).FrameRate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeSession(object session)
        {
            ((FrameReader)session).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BitmapInfoHeader CreateFrameLayout(Size size)
        {
            // The frame layout is derived only from the picture size.
            return BitmapInfoHeader.FromSize(size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan GetElapsed(DateTime end, DateTime start)
        {
            return end - start;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSinkReady(object sink)
        {
            return ((IStatusProbe)sink).IsReady();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartCapturer(object videoCapturer)
        {
            ((IVideoCapturer)videoCapturer).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopCapturer(object videoCapturer)
        {
            ((IVideoCapturer)videoCapturer).Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeHandler(object handler, object callback, object state)
        {
            return ((CbGeneric)handler).BeginInvoke((AsyncCallback)callback, state);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeCapturer(object videoCapturer)
        {
            ((IDisposable)videoCapturer).Dispose();
        }
    }
}
