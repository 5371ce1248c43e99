using System;
using System.Collections.Generic;
using SOLTADEX.Passive;

using ESBasic.ObjectManagement;
using ESBasic;


namespace SOLTADEX.Passive.Audio
{
    /// <summary>
    /// 麦克风和录音扬声器的混音器. 当麦克风或录音扬声器要使用混音器时，只需要监听混音器的AudioMixed事件，然后发送混音后的数据
    /// </summary>
    public class AudioInOutMixer : IDisposable
    {
        private IMultimediaManager multimediaMgr;
        private AudioCodec.PcmGainProcessor volumeAmplifier;
        private AudioCodec.PcmGainProcessor volumeAmplifierPlayer;
        private CbGeneric<byte[]> audioMixed;
        /// <summary>
        /// Speaker frames wait here until a mic frame takes one, so each mic frame mixes with the
        /// oldest played frame.
        /// </summary>
        private CircleQueue<byte[]> playedAudioDatas = new CircleQueue<byte[]>(100);

        public event CbGeneric<byte[]> AudioMixed
        {
            add { audioMixed += value; }
            remove { audioMixed -= value; }
        }

        /// <summary>
        /// Each call adds both handlers again, so calling it twice raises every frame twice.
        /// </summary>
        public void Initialize(IMultimediaManager mgr)
        {
            this.multimediaMgr = mgr;
            this.volumeAmplifierPlayer.SetFrameCount(this.multimediaMgr.VolumeAmplifyFactor);

            this.multimediaMgr.AudioPlayed += new CbGeneric<byte[]>(OnAudioPlayed);
            this.multimediaMgr.AudioCaptured += new CbGeneric<byte[]>(OnMicAudioHasBeenPreProcessed);    
        }

        private void OnMicAudioHasBeenPreProcessed(byte[] data)//麦克风声音通过前处理之后的处理
        {
            if (this.audioMixed == null)
            {
                return;
            }

            data = this.volumeAmplifierPlayer.ApplyGainToBuffer(data);

            //在录音扬声器播放的声音数据
            byte[] playedData = playedAudioDatas.Dequeue();
            // Nothing played is waiting, so the mic frame goes out unmixed.
            if (playedData == null)
            {
                this.audioMixed(data);
                return;
            }

            List<byte[]> allData = new List<byte[]>();
            allData.Add(data);
            allData.Add(playedData);

            byte[] mixedData = volumeAmplifier.Combine(allData);

            this.audioMixed(mixedData);
        }

        private void OnAudioPlayed(byte[] data)
        {
            // Played frames are kept only while someone listens, so speaker audio from before a
            // subscription is never mixed in.
            if (this.audioMixed != null)
            {
                this.playedAudioDatas.Enqueue(data);
            }
        }

        public void Dispose()
        {
            if (this.multimediaMgr != null)
            {
                // A new delegate for the same method and instance compares equal, so these remove
                // the handlers added in Initialize.
                this.multimediaMgr.AudioCaptured -= new CbGeneric<byte[]>(this.OnMicAudioHasBeenPreProcessed);
                this.multimediaMgr.AudioPlayed -= new CbGeneric<byte[]>(this.OnAudioPlayed);
            }

        }
        public AudioInOutMixer()
        {
            this.multimediaMgr = null; 
            this.volumeAmplifier = new AudioCodec.PcmGainProcessor();
            this.volumeAmplifierPlayer = new AudioCodec.PcmGainProcessor();
        }
    }
}
