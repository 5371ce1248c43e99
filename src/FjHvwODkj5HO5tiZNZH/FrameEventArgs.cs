using System;

namespace FjHvwODkj5HO5tiZNZH
{
    /// <summary>
    /// Describes one encoded video frame: its running index and whether it is a key frame.
    /// </summary>
    internal class FrameEventArgs : EventArgs
    {
        public FrameEventArgs(byte frameIndex, bool isKeyFrame)
        {
            this.FrameIndex = frameIndex;
            this.IsKeyFrame = isKeyFrame;
        }

        public byte FrameIndex { get; private set; }

        public bool IsKeyFrame { get; private set; }
    }
}
