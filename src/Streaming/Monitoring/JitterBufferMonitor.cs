namespace Streaming.Monitoring
{
    using SOLTADEX.Passive;
    using ESBasic;
    using Conference;
    using ServiceHost;
    using AudioPlayback;
    using EchoCancellation;
    internal class JitterBufferMonitor : IMultimediaMonitor
    {
        // Methods
        public JitterBufferMonitor(SingletonHost host, ConferenceMicrophone microphone)
        {
            this.host = host;
            microphone.AddSpeakingLevelHandler(new CbGeneric<string, int>(this.OnAudioDataLack));
            // The host's store must already be set up when the monitor is built, since the player
            // is resolved here.
            this.GetAudioPlayer().ProgressChanged += new CbGeneric<string, int, int>(this.OnBufferDepthChanged);
        }

        private AudioPlayer GetAudioPlayer()
        {
            // Both casts throw InvalidCastException unless the host's store is an
            // EchoCancelledAudio whose sample source is an AudioPlayer.
            return this.host.GetStore().SampleSource();
        }

        private void OnAudioDataLack(string userID, int value)
        {
            // Copying to a local keeps an unsubscribe after the null check from causing a
            // NullReferenceException.
            CbGeneric<string, int> handler = this.AudioDataLackFeedback;
            if (handler != null)
            {
                handler(userID, value);
            }
        }

        private void OnBufferDepthChanged(string userID, int depth, int capacity)
        {
            CbGeneric<string, int, int> handler = this.BufferDepthChanged;
            if (handler != null)
            {
                handler(userID, depth, capacity);
            }
        }

        public bool GetJitterBufferInfo(string userID, out int depth, out int capacity)
        {
            return this.GetAudioPlayer().TryGetEntryInfo(userID, out depth, out capacity);
        }

        // Fields
        private SingletonHost host;

        // Events
        public event CbGeneric<string, int, int> BufferDepthChanged;

        public event CbGeneric<string, int> AudioDataLackFeedback;
    }

}
