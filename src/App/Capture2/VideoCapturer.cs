using Video.Buffering;
using System;

using SOLTADEX.Engine.Video;
using System.Drawing;
using System.Threading;
using FjHvwODkj5HO5tiZNZH;
using ESBasic;
using System.Windows.Forms;

namespace App.Capture2
{
    /// <summary>
    /// Implements IBufferVideoCapturer without capturing anything. State queries report inactive,
    /// sizes read as zero and lifecycle calls do nothing, but handler registration still works.
    /// </summary>
    internal class VideoCapturer : IDisposable, IBufferVideoCapturer
    {
        private CbGeneric<int, int> intPairHandler;

        private CbGeneric<IBufferVideoCapturer, DataBuffer> videoBufferHandler;

        private CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> videoCaptured;

        private CbGeneric<IBufferVideoCapturer, Exception> videoError;

        private CbGeneric<IBufferVideoCapturer, Size> videoSizeChanged;
        /// <summary>
        /// Every add and remove below follows one lock-free pattern. It builds a new list from a
        /// snapshot and publishes it only if the field still holds that snapshot.
        /// </summary>
        public event CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> VideoCaptured
        {
            add
            {
                CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> current = videoCaptured;
                while (true)
                {
                    CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> previous = current;
                    // Combining with a null snapshot returns the handler itself, so the first
                    // subscriber needs no special case.
                    CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> updated = (CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs>)Delegate.Combine(previous, value);
                    // CompareExchange returns the value it found. If another thread replaced the
                    // list since the snapshot, the loop retries on that newer list, so neither
                    // change is lost.
                    current = Interlocked.CompareExchange(ref videoCaptured, updated, previous);
                    if (current == previous)
                    {
                        break;
                    }
                }
            }
            remove
            {
                CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> current = videoCaptured;
                while (true)
                {
                    CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> previous = current;
                    // Removing a handler that was never added yields the same list. The swap then
                    // succeeds and the field is left unchanged.
                    CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs> updated = (CbGeneric<IBufferVideoCapturer, DataBuffer, FrameEventArgs>)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref videoCaptured, updated, previous);
                    if (current == previous)
                    {
                        break;
                    }
                }
            }
        }
        public event CbGeneric<IBufferVideoCapturer, Exception> VideoError
        {
            add
            {
                CbGeneric<IBufferVideoCapturer, Exception> current = videoError;
                while (true)
                {
                    CbGeneric<IBufferVideoCapturer, Exception> previous = current;
                    CbGeneric<IBufferVideoCapturer, Exception> updated = (CbGeneric<IBufferVideoCapturer, Exception>)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref videoError, updated, previous);
                    if (current == previous)
                    {
                        break;
                    }
                }
            }
            remove
            {
                CbGeneric<IBufferVideoCapturer, Exception> current = videoError;
                while (true)
                {
                    CbGeneric<IBufferVideoCapturer, Exception> previous = current;
                    CbGeneric<IBufferVideoCapturer, Exception> updated = (CbGeneric<IBufferVideoCapturer, Exception>)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref videoError, updated, previous);
                    if (current == previous)
                    {
                        break;
                    }
                }
            }
        }
        public event CbGeneric<IBufferVideoCapturer, Size> VideoSizeChanged
        {
            add
            {
                CbGeneric<IBufferVideoCapturer, Size> current = videoSizeChanged;
                while (true)
                {
                    CbGeneric<IBufferVideoCapturer, Size> previous = current;
                    CbGeneric<IBufferVideoCapturer, Size> updated = (CbGeneric<IBufferVideoCapturer, Size>)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref videoSizeChanged, updated, previous);
                    if (current == previous)
                    {
                        break;
                    }
                }
            }
            remove
            {
                CbGeneric<IBufferVideoCapturer, Size> current = videoSizeChanged;
                while (true)
                {
                    CbGeneric<IBufferVideoCapturer, Size> previous = current;
                    CbGeneric<IBufferVideoCapturer, Size> updated = (CbGeneric<IBufferVideoCapturer, Size>)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref videoSizeChanged, updated, previous);
                    if (current == previous)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Always false, whether or not Start was called.
        /// </summary>
        public bool IsCapturing
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Always false, so callers never see this capturer as active.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// The control is ignored. Start, Stop, Pause, Resume and Dispose below likewise return at
        /// once without changing any state.
        /// </summary>
        public void AttachPreviewControl(Control control)
        {
        }
        public void Start()
        {
        }
        public void Stop()
        {
        }
        public void Dispose()
        {
        }
        /// <summary>
        /// Always reads 0, and assigned values are discarded.
        /// </summary>
        public int FrameBufferSize
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public void Pause()
        {
        }
        /// <summary>
        /// Uses the same compare-and-swap loop as the event accessors, so concurrent adds and
        /// removes from several threads need no lock.
        /// </summary>
        public void AddIntPairHandler(CbGeneric<int, int> handler)
        {
            CbGeneric<int, int> current = intPairHandler;
            while (true)
            {
                CbGeneric<int, int> previous = current;
                CbGeneric<int, int> updated = (CbGeneric<int, int>)Delegate.Combine(previous, handler);
                current = Interlocked.CompareExchange(ref intPairHandler, updated, previous);
                if (current == previous)
                {
                    break;
                }
            }
        }
        public void RemoveIntPairHandler(CbGeneric<int, int> handler)
        {
            CbGeneric<int, int> current = intPairHandler;
            while (true)
            {
                CbGeneric<int, int> previous = current;
                CbGeneric<int, int> updated = (CbGeneric<int, int>)Delegate.Remove(previous, handler);
                current = Interlocked.CompareExchange(ref intPairHandler, updated, previous);
                if (current == previous)
                {
                    break;
                }
            }
        }
        public void AddVideoBufferHandler(CbGeneric<IBufferVideoCapturer, DataBuffer> handler)
        {
            CbGeneric<IBufferVideoCapturer, DataBuffer> current = videoBufferHandler;
            while (true)
            {
                CbGeneric<IBufferVideoCapturer, DataBuffer> previous = current;
                CbGeneric<IBufferVideoCapturer, DataBuffer> updated = (CbGeneric<IBufferVideoCapturer, DataBuffer>)Delegate.Combine(previous, handler);
                current = Interlocked.CompareExchange(ref videoBufferHandler, updated, previous);
                if (current == previous)
                {
                    break;
                }
            }
        }
        public void RemoveVideoBufferHandler(CbGeneric<IBufferVideoCapturer, DataBuffer> handler)
        {
            CbGeneric<IBufferVideoCapturer, DataBuffer> current = videoBufferHandler;
            while (true)
            {
                CbGeneric<IBufferVideoCapturer, DataBuffer> previous = current;
                CbGeneric<IBufferVideoCapturer, DataBuffer> updated = (CbGeneric<IBufferVideoCapturer, DataBuffer>)Delegate.Remove(previous, handler);
                current = Interlocked.CompareExchange(ref videoBufferHandler, updated, previous);
                if (current == previous)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Always a 0 by 0 size, matching the zero frame buffer size.
        /// </summary>
        public Size VideoSize
        {
            get
            {
                return new Size(0, 0);
            }
        }
        public void Resume()
        {
        }
        /// <summary>
        /// Always null, so callers reaching through to the underlying IVideoCapturer receive null.
        /// </summary>
        public IVideoCapturer Capturer
        {
            get
            {
                return null;
            }
        }
        public VideoCapturer()
        {
        }
        // The interface names these as methods; they read and write the properties above.
        IVideoCapturer IBufferVideoCapturer.Capturer()
        {
            return this.Capturer;
        }
        bool IBufferVideoCapturer.IsActive()
        {
            return this.IsActive;
        }
        int IBufferVideoCapturer.FrameBufferSize()
        {
            return this.FrameBufferSize;
        }
        void IBufferVideoCapturer.FrameBufferSize(int size)
        {
            this.FrameBufferSize = size;
        }
    }
}
