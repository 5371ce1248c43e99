using System;
using ESBasic;
using SOLTADEX.Engine.Video;
using System.Drawing;

namespace Video.Buffering
{
    /// <summary>
    /// Wraps the IVideoCapturer returned by Capturer(). Every event passes this wrapper as its
    /// first argument.
    /// </summary>
    interface IBufferVideoCapturer : IDisposable
    {        
        event CbGeneric<IBufferVideoCapturer, System.Exception> VideoError;
        event CbGeneric<IBufferVideoCapturer, Size> VideoSizeChanged;
        event CbGeneric<IBufferVideoCapturer, DataBuffer, FjHvwODkj5HO5tiZNZH.FrameEventArgs> VideoCaptured;

        Size VideoSize { get;}
        bool IsCapturing { get;}

        void AddIntPairHandler(CbGeneric<int, int> handler);
        void RemoveIntPairHandler(CbGeneric<int, int> handler);
        void AddVideoBufferHandler(CbGeneric<IBufferVideoCapturer, DataBuffer> handler);
        void RemoveVideoBufferHandler(CbGeneric<IBufferVideoCapturer, DataBuffer> handler);
              
        IVideoCapturer Capturer();
        bool IsActive();
        /// <summary>
        /// The parameterless overload reads the frame buffer size and the int overload sets it.
        /// </summary>
        int FrameBufferSize();
        void FrameBufferSize(int size);
        void Start();
        void Stop();
        void Pause();
        void Resume();
    }
}
