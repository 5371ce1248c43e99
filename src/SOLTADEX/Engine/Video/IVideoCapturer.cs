using System;
using System.Drawing;
using ESBasic;

namespace SOLTADEX.Engine.Video
{
    /// <summary>
    /// Raises captured frames as byte arrays and reports failures through VideoError.
    /// </summary>
    public interface IVideoCapturer : IDisposable
    {
        Size VideoSize { get; }
        int FrameRate { get; }
        bool IsCapturing { get; }

        void Start();
        void Stop();

        event CbGeneric<byte[]> VideoCaptured;
        event CbGeneric<Exception> VideoError;
        event CbGeneric<Size> VideoSizeChanged;
    }
}
