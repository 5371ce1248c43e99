using System;
using System.Collections.Generic;
using System.Threading;
using AudioCodec;
using ByteSequences;
using ESBasic;
using ESBasic.Collections;
using ESBasic.Threading.Engines;
using ObjectSerialization;
using SOLTADEX.Engine.Audio;
using Serialization3;
using SpeakerStreaming;
using tCU3YXFE3DPO5of4YsT;

namespace AudioPlayback
{
    /// <summary>
    /// 声音管理器：接收各发送者的语音帧并混合为播放数据.
    /// </summary>
    internal class AudioPlayer : IDisposable, IEngineActor
    {
        private AudioBufferPlayMode playMode = AudioBufferPlayMode.AllMixPlay;
        private AgileCycleEngine thread;
        private WaveSampleRate numPerSecond;
        private IFrameCombiner writer;
        private int asyncCachedPermit = 20;
        private SortedArray<string, SpeakerStreamer> speakerList = new SortedArray<string, SpeakerStreamer>();
        private int seekInterval = 5;
        private int forwardedDelay = 0;
        private bool pingpong = true;
        private byte[] emptyFrame = new byte[0];
        private int lockCountOfForwarded = 0;
        private byte[] beforeForwared = null;
        private int countOfSilent = 0;

        public event CbGeneric<string, int, int> ProgressChanged;

        public event CbGeneric<string, byte[]> DataReceived;

        public event CbGeneric<int> PositionChanged;

        public int Volume
        {
            get
            {
                return this.writer.GetFrameCount();
            }
            set
            {
                this.writer.SetFrameCount(value);
            }
        }

        public int Position
        {
            get
            {
                return this.forwardedDelay;
            }
            set
            {
                // Negative values are clamped to 0, which turns off replay on silent ticks.
                if (value < 0)
                {
                    this.forwardedDelay = 0;
                }
                else
                {
                    this.forwardedDelay = value;
                }
            }
        }

        public AudioPlayer(WaveSampleRate num, int defaultAsyncCachedPermit, int seekInSecs)
        {
            this.numPerSecond = num;
            this.writer = new PcmGainProcessor();
            this.asyncCachedPermit = defaultAsyncCachedPermit;
            this.seekInterval = seekInSecs;
            this.thread = new AgileCycleEngine(this);
            this.thread.DetectSpanInSecs = this.seekInterval;
            // The engine is started last because EngineAction reads the fields set above.
            this.thread.Start();
        }

        public bool EngineAction()
        {
            // PositionChanged fires on every second call only, so each report covers two engine
            // cycles.
            this.pingpong = !this.pingpong;
            if (this.pingpong)
            {
                // Reading the counter also resets it to zero.
                int num = this.GetCountOfForwarded();
                if (this.PositionChanged != null)
                {
                    this.PositionChanged(num);
                }
            }
            this.CalibrateSpeakers();
            return true;
        }

        /// <summary>
        /// 收到了别人发来的语音帧.
        /// </summary>
        public void PushFrames(string uid, byte[] frame)
        {
            // The timestamp is recorded, and the speaker created, before deserializing, so a
            // bundle with no frames or one that fails to deserialize still registers the sender.
            this.RecordSpeakerTimestamp(uid);
            AudioFrameBufferContract contract = PropertySerializer.GetInstance().Deserialize<AudioFrameBufferContract>(frame, 0);
            for (int i = 0; i < contract.FrameList.Count; i++)
            {
                this.AppendFrame(uid, contract.FrameList[i]);
            }
        }

        public void UpdateEntry(string uid, IEntryListener phase)
        {
            SpeakerStreamer speaker = this.GetOrCreateSpeaker(uid);
            if (speaker != null)
            {
                speaker.Phase = phase;
            }
        }

        public void SetEntryEnabled(string uid, bool isPlaying)
        {
            SpeakerStreamer speaker = this.GetOrCreateSpeaker(uid);
            if (speaker != null)
            {
                speaker.IsEnabled = isPlaying;
            }
        }

        private void RecordSpeakerTimestamp(string uid)
        {
            SpeakerStreamer speaker = this.GetOrCreateSpeaker(uid);
            speaker.RecordTimestamp();
        }

        private void AppendFrame(string uid, byte[] waveBuffer)
        {
            SpeakerStreamer speaker = this.GetOrCreateSpeaker(uid);
            if (speaker != null)
            {
                speaker.Write(waveBuffer);
            }
        }

        public void ClearEntry(string uid)
        {
            SpeakerStreamer speaker = this.GetOrCreateSpeaker(uid);
            if (speaker != null)
            {
                speaker.Write(this.emptyFrame);
            }
        }

        /// <summary>
        /// Unlike most entry methods this one never creates a speaker; an unknown uid returns false
        /// with both outputs 0.
        /// </summary>
        public bool TryGetEntryInfo(string uid, out int capacity, out int pendingCount)
        {
            capacity = 0;
            pendingCount = 0;
            if (!this.speakerList.ContainsKey(uid))
            {
                return false;
            }
            pendingCount = this.speakerList[uid].PendingCount;
            capacity = this.speakerList[uid].Capacity;
            return true;
        }

        private void RearrangeSpeakers()
        {
            if (this.playMode == AudioBufferPlayMode.AllMixPlay)
            {
                foreach (SpeakerStreamer speaker in this.speakerList.GetAll())
                {
                    speaker.IsRunning = false;
                }
                return;
            }
            if (this.playMode == AudioBufferPlayMode.AllAutoPlay)
            {
                foreach (SpeakerStreamer speaker in this.speakerList.GetAll())
                {
                    speaker.IsRunning = true;
                }
                return;
            }

            List<SpeakerStreamer> speakerPlayed = this.speakerList.GetAll();
            if (speakerPlayed.Count == 0)
            {
                return;
            }
            // A lone speaker is always the mixed one.
            if (speakerPlayed.Count == 1)
            {
                speakerPlayed[0].IsRunning = false;
                return;
            }

            // In the selective mode exactly one speaker stays unflagged and is the one mixed here.
            // An unflagged speaker is kept if one exists, otherwise the first in the list is
            // chosen.
            SpeakerStreamer lastSpeaker = null;
            foreach (SpeakerStreamer speaker in speakerPlayed)
            {
                if (!speaker.IsRunning)
                {
                    lastSpeaker = speaker;
                    break;
                }
            }
            if (lastSpeaker != null)
            {
                foreach (SpeakerStreamer speaker in speakerPlayed)
                {
                    if (speaker == lastSpeaker)
                    {
                        continue;
                    }
                    speaker.IsRunning = true;
                }
                return;
            }

            speakerPlayed[0].IsRunning = false;
            for (int i = 1; i < speakerPlayed.Count; i++)
            {
                speakerPlayed[i].IsRunning = true;
            }
        }

        public void DeleteEntry(string uid)
        {
            if (uid == null)
            {
                return;
            }
            SpeakerStreamer speaker = this.speakerList.Get(uid);
            if (speaker == null)
            {
                return;
            }
            // The speaker is shut down before removal, and the rest are rearranged so the
            // selective mode again has one mixed speaker.
            speaker.Shutdown();
            this.speakerList.Remove(uid);
            this.RearrangeSpeakers();
        }

        /// <summary>
        /// Creating a speaker rearranges the set so the current play mode applies to it at once.
        /// UpdateEntry, SetEntryEnabled, ClearEntry and PushFrames all create a missing speaker
        /// this way.
        /// </summary>
        private SpeakerStreamer GetOrCreateSpeaker(string uid)
        {
            if (this.speakerList.ContainsKey(uid))
            {
                return this.speakerList[uid];
            }
            SpeakerStreamer newPlayer = new SpeakerStreamer(uid, (int)this.numPerSecond, this.asyncCachedPermit, this.seekInterval);
            newPlayer.WaveFormatChanged += new CbGeneric<string, int, int>(this.OnSpeakerFormatChanged);
            newPlayer.WaveExtraDataInputted += new CbGeneric<string, byte[]>(this.OnSpeakerDataInputted);
            this.speakerList.AddSafely(uid, newPlayer);
            this.RearrangeSpeakers();
            return this.speakerList[uid];
        }

        private void OnSpeakerDataInputted(string uid, byte[] waveExtraData)
        {
            if (this.DataReceived != null)
            {
                this.DataReceived(uid, waveExtraData);
            }
        }

        private void OnSpeakerFormatChanged(string uid, int bits, int numChannels)
        {
            if (this.ProgressChanged != null)
            {
                this.ProgressChanged(uid, bits, numChannels);
            }
        }

        public int GetEntrySize(string uid)
        {
            int num;
            SpeakerStreamer speaker = null;
            if (this.speakerList.TryGet(uid, out speaker))
            {
                // With 3 pending frames this gives 60; an unknown uid gives 0.
                num = speaker.PendingCount * 20;
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// 当耳机开始播音的时刻, 需要读取数据
        /// </summary>
        public byte[] ReadBuffer()
        {
            if (this.playMode == AudioBufferPlayMode.AllAutoPlay)
            {
                return null;
            }
            if (this.speakerList.Count == 0)
            {
                this.beforeForwared = null;
                return null;
            }

            List<byte[]> list = new List<byte[]>();
            byte[] beforeNext = null;
            foreach (SpeakerStreamer speaker in this.speakerList.GetAllValueList())
            {
                // Speakers flagged IsRunning are left out of this mix; in AllAutoPlay every
                // speaker is flagged, so the method returns null early.
                if (speaker.IsRunning)
                {
                    continue;
                }
                byte[] data;
                if (!speaker.TryDequeue(out data))//无声，则无贡献.
                {
                    continue;
                }
                if (data.Length > 0)
                {
                    list.Add(data);
                }
                else
                {
                    beforeNext = data;
                }
            }

            if (list.Count != 0)
            {
                this.beforeForwared = this.writer.Combine(list);
                this.countOfSilent = 0;
                return this.beforeForwared;
            }
            // An empty frame queued by ClearEntry is passed on only when no speaker has real audio
            // this tick, and it becomes the buffer replayed on later silent ticks.
            if (beforeNext != null)
            {
                this.beforeForwared = beforeNext;
                return beforeNext;
            }
            // Every tick with nothing to play is counted, including ticks that replay the previous
            // buffer below; the total is reported and reset every second engine call.
            Interlocked.Increment(ref this.lockCountOfForwarded);
            // Only a mix of real audio resets countOfSilent, so the last mix is replayed on at
            // most Position silent ticks in a row. With Position 2, two silent ticks repeat the
            // previous mix and the third returns null.
            if (this.countOfSilent < this.forwardedDelay)
            {
                this.countOfSilent++;
                return this.beforeForwared;
            }
            return null;
        }

        private int GetCountOfForwarded()
        {
            int value = this.lockCountOfForwarded;
            Interlocked.Exchange(ref this.lockCountOfForwarded, 0);
            return value;
        }

        private void CalibrateSpeakers()
        {
            // Any exception from a speaker is swallowed so it never leaves EngineAction; the
            // remaining speakers are skipped for this tick.
            try
            {
                foreach (SpeakerStreamer speaker in this.speakerList.GetAllValueList())
                {
                    speaker.CalibrateBuffer();
                }
            }
            catch
            {
            }
        }

        public void Dispose()
        {
            this.thread.Stop();
        }
    }
}
