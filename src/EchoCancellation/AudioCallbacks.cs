using System;

namespace EchoCancellation
{
    /// <summary>
    /// Called by the native audio engine with each captured block: its buffer, its length in bytes
    /// and its time stamp.
    /// </summary>
    internal delegate void CaptureCallback(IntPtr ptrCaptured, ref int lengthOfCaptured, long audioFrameTimeStamp);

    /// <summary>
    /// Called by the native audio engine for each block to play: the buffer to fill and the length
    /// written, in bytes.
    /// </summary>
    internal delegate void PlaybackCallback(IntPtr bufferPtr, ref int length);
}
