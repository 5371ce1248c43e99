using System;
using System.Collections.Generic;
using System.Drawing;

using ESBasic;
using ESBasic.Threading;
using ESBasic.Loggers;
using ESBasic.ObjectManagement;

using App.Rendering;
using App.Sizing;
using ObjectSerialization;
using Serialization3;
using StreamCapture;

namespace SOLTADEX.Passive.MicroMessages
{
    public class MicroMessageContent
    {
        private List<byte[]> audio_List = new List<byte[]>();
        private Dictionary<Int32, byte[]> video_Dic = new Dictionary<Int32, byte[]>();
        private Size video_Size = new Size(0, 0);

        public MicroMessageContent()
        {

        }

        public MicroMessageContent(List<byte[]> audio, Dictionary<Int32, byte[]> video, Size video_Size)
        {
            this.audio_List = audio;
            this.video_Dic = video;
            this.video_Size = video_Size;
        }

        public List<byte[]> AudioList
        {
            get { return this.audio_List; }
            set { this.audio_List = value; }
        }
        public Dictionary<Int32, byte[]> VideoDic
        {
            get { return this.video_Dic; }
            set { this.video_Dic = value; }
        }
        public Size VideoSize
        {
            get { return this.video_Size; }
            set { this.video_Size = value; }
        }
    }

    public class MicroMessagePlayer
    {
        public event CbGeneric PlayFinished;
        private Int32 frameLatencyMs = 200;
        private System.Threading.Timer timer;
        private ControlPaintCache player;
        private MicroMessage msg;
        private MicroMessageContent content;
        private CaptureSession audioPlayer;
        private Int32 playRndIndex;
        private string subFlag;
        /// <summary>
        /// Set by the caller's thread and read on timer threads.
        /// </summary>
        private volatile bool isPlaying;

        public bool IsPlaying
        {
            get { return this.isPlaying; }
        }

        public MicroMessagePlayer(MicroMessage msg, System.Windows.Forms.Control videoPanel)
        {
            this.msg = msg;
            this.content = PropertySerializer.GetInstance().Deserialize<MicroMessageContent>(msg.Content, 0);
            this.PlayFinished += new CbGeneric(MicroMessagePlayer_PlayFinished);
            this.audioPlayer = new CaptureSession(MultimediaManagerFactory.GetSingleton().SpeakerIndex);
            this.playRndIndex = -1;
            this.subFlag = null;
            this.isPlaying = false;  
            // With no panel or audio-only mode, player stays null and ticks draw nothing.
            if (videoPanel == null || msg.Mode == MicroMessageMode.JustAudio)
            {
                return;
            }
            BitmapInfoHeader videoFormat = BitmapInfoHeader.FromSize(content.VideoSize);
            this.player = new ControlPaintCache(videoPanel, videoFormat, true, new Rectangle(0, 0, content.VideoSize.Width, content.VideoSize.Height), null);    
        }

        /// <summary>
        /// Subscribed in the constructor; releases the speaker device once playback ends or is
        /// stopped.
        /// </summary>
        private void MicroMessagePlayer_PlayFinished()
        {
            if (this.msg.Mode == MicroMessageMode.JustVideo)
            {
                return;
            }

            this.audioPlayer.Dispose();
            this.audioPlayer = null;           
        }

        public void Play()
        {
            if (this.isPlaying)
            {
                return;
            }
            this.isPlaying = true;
            // Starts at -1 so the first tick increments it to 0 and can show the frame keyed 0.
            this.playRndIndex = -1;
            if (this.msg.Mode != MicroMessageMode.JustVideo)
            {
                // All audio is handed to the speaker device at once; the timer only paces video
                // frames and the end of playback.
                for (int i = 0; i < this.content.AudioList.Count; i++)
                {
                    this.audioPlayer.WriteSample(this.content.AudioList[i]);
                }
            }
            this.timer = new System.Threading.Timer(new System.Threading.TimerCallback(OnTimerTick), null, 0, 10);
        }

        public void Stop()
        {
            if (!this.isPlaying)
            {
                return;
            }
            this.isPlaying = false;
            this.timer.Dispose();
            this.playRndIndex = -1;
            if (this.PlayFinished != null)
            {
                this.PlayFinished();
            }
        }

        private void OnTimerTick(object state)
        {
            // A System.Threading.Timer callback can still run after Dispose, so this flag stops
            // late ticks from drawing or finishing twice.
            if (!this.isPlaying)
            {
                return;
            }
            this.playRndIndex++;
            // Each tick stands for 10 ms, matching the timer period, so tick 25 is 250 ms in.
            // VideoDic is keyed by this tick index.
            int elapsedMs = this.playRndIndex * 10;
            // Playback runs for Span plus frameLatencyMs, so a 3000 ms message ends once elapsedMs
            // reaches 3200, at tick 320.
            if (elapsedMs < this.msg.Span + this.frameLatencyMs)
            {
                if (this.player == null || !this.content.VideoDic.ContainsKey(this.playRndIndex))
                {
                    return;
                }
                DataBuffer image = new DataBuffer(this.content.VideoDic[this.playRndIndex]);
                this.player.EnqueueBuffer(image, 0);
                return;
            }
            this.isPlaying = false;
            this.timer.Dispose();
            if (this.PlayFinished != null)
            {
                this.PlayFinished();
            }
        }
    }
}
