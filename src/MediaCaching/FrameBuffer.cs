using System;
using System.Collections.Generic;
using System.Drawing;
using SOLTADEX.Passive.MicroMessages;

namespace MediaCaching
{
    /// <summary>
    /// The recording of one micro message: audio frames in order, and encoded video frames keyed by
    /// the 10 ms tick since the recording began (the player's time base).
    /// </summary>
    internal class FrameBuffer
    {
        private readonly List<byte[]> audio = new List<byte[]>();
        private readonly Dictionary<int, byte[]> video = new Dictionary<int, byte[]>();
        private readonly DateTime start = DateTime.Now;
        private readonly Size videoSize;
        private readonly object locker = new object();

        public FrameBuffer(Size videoSize)
        {
            this.videoSize = videoSize;
        }

        public void AddFrame(byte[] audioFrame)
        {
            lock (this.locker)
            {
                this.audio.Add(audioFrame);
            }
        }

        public void AddKeyedFrame(byte[] videoFrame)
        {
            int tick = (int)((DateTime.Now - this.start).TotalMilliseconds / 10);
            lock (this.locker)
            {
                this.video[tick] = videoFrame;
            }
        }

        public int FrameCount()
        {
            lock (this.locker)
            {
                return this.video.Count;
            }
        }

        /// <summary>
        /// The recording as message content.
        /// </summary>
        public MicroMessageContent GetMessageContent()
        {
            lock (this.locker)
            {
                return new MicroMessageContent(new List<byte[]>(this.audio), new Dictionary<int, byte[]>(this.video), this.videoSize);
            }
        }
    }
}
