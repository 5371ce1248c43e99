using System;
using System.Collections.Generic;
using AudioPlayback;
using CaptureMode;
using ESBasic;
using SpeexInterop;

namespace SpeakerStreaming
{
    /// <summary>
    /// One sender's jitter buffer: decodes the sender's compressed frames, reports each decoded
    /// frame, and queues it for the player while playing is wanted. The queue holds at most the
    /// cache permit; CalibrateBuffer trims it and empties it after the sender has been silent for
    /// the seek interval.
    /// </summary>
    internal class SpeakerStreamer
    {
        private readonly string userID;
        private readonly int capacity;
        private readonly int seekInterval;
        private readonly Queue<byte[]> frames = new Queue<byte[]>();
        private readonly object locker = new object();
        private SpeexCodec decoder;
        private DateTime lastReceived = DateTime.Now;
        private int lastReportedCount = -1;

        public event CbGeneric<string, int, int> WaveFormatChanged;

        public event CbGeneric<string, byte[]> WaveExtraDataInputted;

        public SpeakerStreamer(string userID, int sampleRate, int asyncCachedPermit, int seekInterval)
        {
            this.userID = userID;
            this.capacity = asyncCachedPermit;
            this.seekInterval = seekInterval;
            this.decoder = new SpeexCodec(sampleRate, 8, AudioBufferSource.Compressed);
            this.IsEnabled = true;
            this.Phase = IEntryListener.ReceivingAndPlaying;
        }

        public IEntryListener Phase { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsRunning { get; set; }

        public int Capacity
        {
            get { return this.capacity; }
        }

        public int PendingCount
        {
            get
            {
                lock (this.locker)
                {
                    return this.frames.Count;
                }
            }
        }

        public void RecordTimestamp()
        {
            this.lastReceived = DateTime.Now;
        }

        /// <summary>
        /// An empty frame drops what is queued and is queued itself as a marker; any other frame
        /// is decoded, reported, and queued when the entry plays.
        /// </summary>
        public void Write(byte[] frame)
        {
            if (frame.Length == 0)
            {
                lock (this.locker)
                {
                    this.frames.Clear();
                    this.frames.Enqueue(frame);
                }
                return;
            }
            if (this.Phase == IEntryListener.NotReceiving || this.decoder == null)
            {
                return;
            }
            byte[] pcm = this.decoder.Transform(frame);
            if (pcm == null)
            {
                return;
            }
            if (this.WaveExtraDataInputted != null)
            {
                this.WaveExtraDataInputted(this.userID, pcm);
            }
            if (this.Phase != IEntryListener.ReceivingAndPlaying || !this.IsEnabled)
            {
                return;
            }
            lock (this.locker)
            {
                this.frames.Enqueue(pcm);
                while (this.frames.Count > this.capacity)
                {
                    this.frames.Dequeue();
                }
            }
        }

        public bool TryDequeue(out byte[] data)
        {
            lock (this.locker)
            {
                if (this.frames.Count == 0)
                {
                    data = null;
                    return false;
                }
                data = this.frames.Dequeue();
                return true;
            }
        }

        public void CalibrateBuffer()
        {
            int count;
            lock (this.locker)
            {
                if ((DateTime.Now - this.lastReceived).TotalSeconds >= this.seekInterval)
                {
                    this.frames.Clear();
                }
                while (this.frames.Count > this.capacity)
                {
                    this.frames.Dequeue();
                }
                count = this.frames.Count;
            }
            if (count != this.lastReportedCount)
            {
                this.lastReportedCount = count;
                if (this.WaveFormatChanged != null)
                {
                    this.WaveFormatChanged(this.userID, count, this.capacity);
                }
            }
        }

        public void Shutdown()
        {
            lock (this.locker)
            {
                this.frames.Clear();
            }
            if (this.decoder != null)
            {
                this.decoder.Dispose();
                this.decoder = null;
            }
        }
    }
}
