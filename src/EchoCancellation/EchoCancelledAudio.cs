using ESBasic;
using ESBasic.ObjectManagement;
using ESBasic.Loggers;
using SOLTADEX.Engine;
using SOLTADEX.Tools;
using SOLTADEX.Engine.Audio;
using System;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AudioPlayback;
using SpeexInterop;
using ObjectSerialization;
using Serialization3;

namespace EchoCancellation
{
    /// <summary>
    /// 音频输入输出处理类
    /// </summary>
    partial class EchoCancelledAudio : IDisposable
    {
        #region Fields

        [DllImport("dxbase.dll")]
        public static extern bool MyAudioAECSetOpitons(bool mute_beep,
                        bool use_extern_aec,
                        bool userAGC,
                        bool AEQ);

        //设置声音设备
        [DllImport("dxbase.dll")]
        private static extern bool MyAudioAECSetSoundDevices(int playDevId, int recordDevId, uint sampleRate);

        //初始化
        [DllImport("dxbase.dll")]//返回值表示非0成功，0失败
        private static extern bool MyAudioAECInit(CaptureCallback captureCallBack, PlaybackCallback playCallBack);

        //开始采集声音
        [DllImport("dxbase.dll")]//返回表示非0成功，0失败
        private static extern bool MyAudioAECStart();

        //停止采集声音
        [DllImport("dxbase.dll")]
        private static extern bool MyAudioAECStop();

        //删除
        [DllImport("dxbase.dll")]
        private static extern bool MyAudioAECExit();

        /// <summary>
        /// Static, so it is shared by every instance. A change affects running encode loops at
        /// their next packet-size check.
        /// </summary>
        private static int FRAME_MULTIPLE = 6;

        private object logTracer;
        private AdvancedOptions recordIns;
        private bool recordDevIsStarted;
        int sampleRate;
        private int frameLength;
        private CaptureCallback captureCallBack;
        private PlaybackCallback playCallBack;
        private AudioPlayer audioPlayer;
        private SpeexCodec encoder;
        private byte[] silentFrame;

        /// <summary>
        /// 编码后的音频帧打包完成时的回调。
        /// </summary>
        private CbGeneric<byte[]> frameReceivedCb;
        /// <summary>
        /// 一段播放数据输出完成时的回调。
        /// </summary>
        private CbGeneric<byte[]> dataPreparedCb;
        /// <summary>
        /// 采集到原始音频帧时的回调。
        /// </summary>
        private CbGeneric<byte[]> dataFailedCb;
        /// <summary>
        /// 采集到的音频帧的缓冲区。
        /// </summary>
        private CircleQueue<byte[]> capturedFramesQueue;

        /// <summary>
        /// 编码后的帧队列。
        /// </summary>
        private List<byte[]> encodedOutputFrames;

        private byte[] captured;
        /// <summary>
        /// 当前采集的是前半帧？后半帧？
        /// </summary>
        private bool firstHalf;
        private byte[] playingFrame;
        private bool isEnabled;
        private int speakerIndex;
        private int microphoneIndex;
        private bool isPaused;
        private bool disposed;
        private bool isRunning;

        private Object syncObj;

        partial void RegisterInstance(EchoCancelledAudio a);
        #endregion

        #region Construct

        /// <summary>
        /// 音频输入输出类的构造函数
        /// 1。初始化音频设备编号
        /// 2。初始化音频回调函数
        /// </summary>
        /// <param name="microphoneIndex"></param>
        /// <param name="speakerIndex"></param>
        /// <exception cref="Exception">音频回调函数初始化失败时抛出异常。</exception>
        public EchoCancelledAudio(int microphoneIndex, int speakerIndex, IAgileLogger logTracer, AdvancedOptions options)
        {
            this.recordDevIsStarted = false;
            this.sampleRate = 16000;
            this.encoder = null;
            this.silentFrame = null;
            this.capturedFramesQueue = new CircleQueue<byte[]>(20);
            this.encodedOutputFrames = new List<byte[]>(EchoCancelledAudio.FRAME_MULTIPLE);
            this.captured = null;
            this.firstHalf = true;
            this.playingFrame = null;
            this.isEnabled = false;
            this.speakerIndex = 0;
            this.microphoneIndex = 0;
            this.isPaused = false;
            disposed = false;
            this.isRunning = true;
            this.syncObj = new object();
            RegisterInstance(this);

            try
            {
                this.recordIns = options;
                this.logTracer = logTracer;
                this.microphoneIndex = microphoneIndex;
                this.speakerIndex = speakerIndex;
                this.audioPlayer = new AudioPlayer((WaveSampleRate)this.sampleRate, EchoCancelledAudio.FRAME_MULTIPLE * 2, 5);
                // 16000 / 100 * 16 / 8 = 320 bytes, which is 10 ms of 16-bit samples (160
                // samples). Both native callbacks move exactly this many bytes per call.
                this.frameLength =  this.sampleRate / 100 * 16 / 8;
                this.silentFrame = new byte[this.frameLength];
                this.encoder = new SpeexCodec(this.sampleRate, 8, CaptureMode.AudioBufferSource.Microphone);

                // Delegates are kept in fields so they stay alive as long as native code holds
                // them as function pointers.
                this.captureCallBack = new CaptureCallback(this.OnCapture);
                this.playCallBack = new PlaybackCallback(this.OnPlay);

                if (!MyAudioAECInit(this.captureCallBack, this.playCallBack))
                {
                    throw new Exception("MyAudioAECInit failed");
                }

                // The encode loop runs on a thread-pool thread until disposed is set.
                new CbGeneric(this.HandleEncode).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                // Native init failures surface as one "Device exceptions" message. Any other
                // exception propagates unchanged.
                if (ex.Message.Contains("MyAudioAECInit failed") ||
                    ex.Message.Contains("SetSoundDevice failed"))
                {
                    throw new Exception("Device exceptions");
                }

                throw;
            }
        }

        #endregion

        #region Public Events

        internal static int GetFrameCount()
        {
            return FRAME_MULTIPLE;
        }

        internal static void SetFrameCount(int value)
        {
            FRAME_MULTIPLE = value;
        }

        /// <summary>
        /// Lock-free add: the compare-exchange retries if another thread replaced the delegate in
        /// between. Callbacks read the field without locking.
        /// </summary>
        public void AddFrameReceivedHandler(CbGeneric<byte[]> handler)
        {
            CbGeneric<byte[]> oldValue;
            CbGeneric<byte[]> cbValue = this.frameReceivedCb;
            CbGeneric<byte[]> newValue;

            do
            {
                oldValue = cbValue;
                newValue = (CbGeneric<byte[]>)Delegate.Combine(oldValue, handler);
                cbValue = System.Threading.Interlocked.CompareExchange<CbGeneric<byte[]>>(ref this.frameReceivedCb, newValue, oldValue);
            }
            while (cbValue != oldValue);
        }

        public void RemoveFrameReceivedHandler(CbGeneric<byte[]> handler)
        {
            CbGeneric<byte[]> oldValue;
            CbGeneric<byte[]> cbValue = this.frameReceivedCb;
            CbGeneric<byte[]> newValue;

            do
            {
                oldValue = cbValue;
                newValue = (CbGeneric<byte[]>)Delegate.Remove(oldValue, handler);
                cbValue = System.Threading.Interlocked.CompareExchange<CbGeneric<byte[]>>(ref this.frameReceivedCb, newValue, oldValue);
            }
            while (cbValue != oldValue);
        }

        public void AddDataPreparedHandler(CbGeneric<byte[]> handler)
        {
            CbGeneric<byte[]> oldValue;
            CbGeneric<byte[]> cbValue = this.dataPreparedCb;
            CbGeneric<byte[]> newValue;

            do
            {
                oldValue = cbValue;
                newValue = (CbGeneric<byte[]>)Delegate.Combine(oldValue, handler);
                cbValue = System.Threading.Interlocked.CompareExchange<CbGeneric<byte[]>>(ref this.dataPreparedCb, newValue, oldValue);
            }
            while (cbValue != oldValue);
        }

        public void RemoveDataPreparedHandler(CbGeneric<byte[]> handler)
        {
            CbGeneric<byte[]> oldValue;
            CbGeneric<byte[]> cbValue = this.dataPreparedCb;
            CbGeneric<byte[]> newValue;

            do
            {
                oldValue = cbValue;
                newValue = (CbGeneric<byte[]>)Delegate.Remove(oldValue, handler);
                cbValue = System.Threading.Interlocked.CompareExchange<CbGeneric<byte[]>>(ref this.dataPreparedCb, newValue, oldValue);
            }
            while (cbValue != oldValue);
        }

        public void AddDataFailedHandler(CbGeneric<byte[]> handler)
        {
            CbGeneric<byte[]> oldValue;
            CbGeneric<byte[]> cbValue = this.dataFailedCb;
            CbGeneric<byte[]> newValue;

            do
            {
                oldValue = cbValue;
                newValue = (CbGeneric<byte[]>)Delegate.Combine(oldValue, handler);
                cbValue = System.Threading.Interlocked.CompareExchange<CbGeneric<byte[]>>(ref this.dataFailedCb, newValue, oldValue);
            }
            while (cbValue != oldValue);
        }

        public void RemoveDataFailedHandler(CbGeneric<byte[]> handler)
        {
            CbGeneric<byte[]> oldValue;
            CbGeneric<byte[]> cbValue = this.dataFailedCb;
            CbGeneric<byte[]> newValue;

            do
            {
                oldValue = cbValue;
                newValue = (CbGeneric<byte[]>)Delegate.Remove(oldValue, handler);
                cbValue = System.Threading.Interlocked.CompareExchange<CbGeneric<byte[]>>(ref this.dataFailedCb, newValue, oldValue);
            }
            while (cbValue != oldValue);
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// 完整音频输出一帧时的回调函数。
        /// </summary>
        /// <param name="length">有效数据长度，单位为：字节。</param>
        private void OnPlay(IntPtr bufferPtr, ref int length)
        {
            // While enabled, the player buffer is still read and discarded, but the device gets
            // silence.
            if (this.isEnabled)
            {
                this.audioPlayer.ReadBuffer();
                length = this.silentFrame.Length;
                Marshal.Copy(this.silentFrame, 0, bufferPtr, length);
                return;
            }

            if (this.playingFrame != null)
            {
                length = this.silentFrame.Length;
                // A playback block spans two callbacks. The first call plays bytes 0..319, and
                // this call plays bytes 320..639. The block must therefore be at least 2 *
                // frameLength long. dataPreparedCb fires only after both halves have been sent.
                Marshal.Copy(this.playingFrame, this.silentFrame.Length, bufferPtr, length);
                if (this.dataPreparedCb != null)
                {
                    this.dataPreparedCb(this.playingFrame);
                }
                this.playingFrame = null;
                return;
            }

            this.playingFrame = this.audioPlayer.ReadBuffer();
            // A null or empty read from the player yields one frame of silence.
            if (this.playingFrame != null && this.playingFrame.Length != 0)
            {
                length = this.silentFrame.Length;
                Marshal.Copy(this.playingFrame, 0, bufferPtr, length);
            }
            else
            {
                this.playingFrame = null;
                length = this.silentFrame.Length;
                Marshal.Copy(this.silentFrame, 0, bufferPtr, length);
            }
        }

        private void OnCapture(IntPtr ptrCaptured, ref int lengthOfCaptured, long audioFrameTimeStamp)
        {
            // With no packet handler, captured audio is dropped and firstHalf is not toggled, so
            // pairing resumes at the same half once a handler is added.
            if (this.frameReceivedCb == null)
            {
                return;
            }

            if (this.firstHalf)
            {
                // Two 320-byte callbacks are joined into one 640-byte (20 ms) block before
                // queuing. Each callback must deliver at most frameLength bytes, or the copy
                // overruns the block.
                this.captured = new byte[this.frameLength * 2];
                Marshal.Copy(ptrCaptured, this.captured, 0, lengthOfCaptured);
            }
            else
            {
                Marshal.Copy(ptrCaptured, this.captured, this.frameLength, lengthOfCaptured);
                this.capturedFramesQueue.Enqueue(this.captured);
                this.captured = null;
            }

            this.firstHalf = !this.firstHalf;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 音频编码线程。
        /// </summary>
        private void HandleEncode()
        {
            byte[] nextPlayFrame = null;
            byte[] nextEncodeFrame = null;

            while (!this.disposed)
            {
                nextPlayFrame = this.capturedFramesQueue.Dequeue();
                if (nextPlayFrame == null)
                {
                    // While capture is stopped, a partly filled packet is discarded so that frames
                    // from before a stop are not joined with frames after a restart.
                    if (!this.recordDevIsStarted && this.encodedOutputFrames.Count > 0)
                    {
                        this.encodedOutputFrames.Clear();
                    }
                    // 20 ms matches the duration of one captured 640-byte block.
                    Thread.Sleep(20);
                    continue;
                }

                // This callback receives the raw, unencoded 640-byte block.
                if (this.dataFailedCb != null)
                {
                    this.dataFailedCb(nextPlayFrame);
                }

                nextEncodeFrame = this.encoder.Transform(nextPlayFrame);

                // A null result from the encoder is skipped and does not count toward the packet.
                if (nextEncodeFrame == null)
                {
                    continue;
                }

                this.encodedOutputFrames.Add(nextEncodeFrame);
                // One packet holds FRAME_MULTIPLE encoded blocks. With 6 blocks of 20 ms each, a
                // packet covers 120 ms.
                if (this.encodedOutputFrames.Count < EchoCancelledAudio.FRAME_MULTIPLE)
                {
                    continue;
                }

                byte[] outputFrame = PropertySerializer.GetInstance().Serialize222<AudioFrameBufferContract>(new AudioFrameBufferContract(this.encodedOutputFrames));
                this.encodedOutputFrames.Clear();

                // The packet reaches handlers only while isPaused is false, and isPaused starts
                // false. Otherwise the packet is built and then dropped.
                if (!this.isPaused && this.frameReceivedCb != null)
                {
                    this.frameReceivedCb(outputFrame);
                }
            }
        }
        #endregion

        #region SoundCard Device

        public AudioPlayer SampleSource()
        {
            return this.audioPlayer;
        }

        public bool GetIsEnabled()
        {
            return this.isEnabled;
        }

        public void SetIsEnabled(bool value)
        {
            this.isEnabled = value;
        }

        public int GetSpeakerIndex()
        {
            return this.speakerIndex;
        }

        public void SetSpeakerIndex(int value)
        {
            // On an out-of-range value the exception leaves the index unchanged and capture is not
            // restarted.
            if (0<=value&&value < SOLTADEX.Tools.SoundDevice.GetSpeakers().Count)
            {
                this.speakerIndex = value;
            }
            else
            {
                throw new IndexOutOfRangeException("wavePlay range out of index");
            }

            // Devices are applied only in StartCapture, so a running capture is restarted to use
            // the new index.
            if (this.recordDevIsStarted)
            {
                this.StopCapture();
                this.StartCapture();
            }
        }

        public int GetMicrophoneIndex()
        {
            return this.microphoneIndex;
        }

        public void SetMicrophoneIndex(int value)
        {
            if (0<=value&&value < SOLTADEX.Tools.SoundDevice.GetMicrophoneCount())
            {
                this.microphoneIndex = value;
            }
            else
            {
                throw new IndexOutOfRangeException("waveRecord range out of index");
            }

            if (this.recordDevIsStarted)
            {
                this.StopCapture();
                this.StartCapture();
            }
        }

        public bool GetIsPaused()
        {
            return this.isPaused;
        }

        public void SetIsPaused(bool value)
        {
            this.isPaused = value;
        }

        public bool GetIsDisposed()
        {
            return this.disposed;
        }

        public bool GetIsRunning()
        {
            return this.isRunning;
        }

        #endregion

        #region Capture Control

        /// <summary>
        /// 启动采集
        /// </summary>
        public void StartCapture()
        {
            lock (this.syncObj)
            {
                if (this.disposed)
                {
                    throw new ObjectDisposedException("Disposed!");
                }

                if (this.recordDevIsStarted)
                {
                    return;
                }

                // isRunning stays false if any of the following steps throws, and becomes true
                // again only after a full start.
                this.isRunning = false;

                if (!SOLTADEX.Tools.SoundDevice.IsSoundCardInstalled())
                {
                    throw new Exception(Resources3.StringTable.GetString(184836));
                }

                if (!MyAudioAECSetOpitons(this.recordIns.UseAEC4Audio, this.recordIns.UseNoiseReduction, this.recordIns.UseAGC4Audio, this.recordIns.UseAEQ4Audio))
                {
                    throw new Exception("SetMyAIO_Options() failed");
                }

                if (!MyAudioAECSetSoundDevices(this.speakerIndex, this.microphoneIndex, (uint)this.sampleRate))
                {
                    throw new Exception("MyAudioAECSetSoundDevices failed");
                }

                if (!MyAudioAECStart())
                {
                    throw new Exception("MyAudioAECStart() failed.");
                }

                // The started flag is set only after the native start succeeds, so a failed start
                // can be called again.
                this.recordDevIsStarted = true;
                this.isRunning = true;
            }
        }

        /// <summary>
        /// 停止采集
        /// </summary>
        public void StopCapture()
        {
            lock (this.syncObj)
            {
                if (this.disposed || !this.recordDevIsStarted)
                {
                    return;
                }

                MyAudioAECStop();

                this.recordDevIsStarted = false;
            }
        }

        public void StopInBackground()
        {
            // This check is made without the lock. StopCapture checks again under the lock, and
            // the caller returns before the stop completes.
            if (this.disposed || !this.recordDevIsStarted)
            {
                return;
            }

            Thread th = new Thread(this.StopCapture);

            th.Start();
        }

        public void Dispose()
        {
            lock (this.syncObj)
            {
                // Setting disposed ends the encode loop on its next pass and makes later
                // StartCapture calls throw ObjectDisposedException.
                this.StopCapture();

                this.disposed = true;

                this.audioPlayer.Dispose();

                MyAudioAECExit();

                this.encoder.Dispose();
            }
        }

        #endregion
    }
}
