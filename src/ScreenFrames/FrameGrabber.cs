using System.Threading;
using ESBasic;

namespace ScreenFrames
{
    /// <summary>
    /// Microphone capture for micro messages: while started it raises one frame of 16 kHz 16-bit
    /// mono audio every 20 ms. No capture device is opened here (none can be reached), so the
    /// frames are silence.
    /// </summary>
    internal class FrameGrabber
    {
        private const int FrameMilliseconds = 20;
        private const int FrameLength = 16000 / 1000 * FrameMilliseconds * 2;
        private readonly int microphoneIndex;
        private CbGeneric<byte[]> frameHandler;
        private Timer timer;

        public FrameGrabber(int microphoneIndex)
        {
            this.microphoneIndex = microphoneIndex;
        }

        public void AddFrameHandler(CbGeneric<byte[]> handler)
        {
            this.frameHandler += handler;
        }

        public void Start()
        {
            if (this.timer == null)
            {
                this.timer = new Timer(new TimerCallback(this.OnTick), null, FrameMilliseconds, FrameMilliseconds);
            }
        }

        private void OnTick(object state)
        {
            CbGeneric<byte[]> handler = this.frameHandler;
            if (handler != null)
            {
                handler(new byte[FrameLength]);
            }
        }

        public void Stop()
        {
            if (this.timer != null)
            {
                this.timer.Dispose();
                this.timer = null;
            }
        }
    }
}
