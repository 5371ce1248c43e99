using System;

namespace StreamCapture
{
    /// <summary>
    /// Speaker output for micro message audio (16 kHz 16-bit mono samples). No playback device is
    /// opened here (none can be reached), so the samples written are dropped.
    /// </summary>
    internal class CaptureSession : IDisposable
    {
        private readonly int speakerIndex;
        private bool disposed;

        public CaptureSession(int speakerIndex)
        {
            this.speakerIndex = speakerIndex;
        }

        public void WriteSample(byte[] samples)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException("CaptureSession");
            }
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }
}
