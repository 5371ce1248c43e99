namespace ESFramework
{
    // Own engine type, written from its callers: a snapshot of a server listener.
    public class PortListenerState
    {
        public PortListenerState(int port, bool listening, int connectionCount, int maxChannelCacheSize)
        {
            this.Port = port;
            this.Listening = listening;
            this.ConnectionCount = connectionCount;
            this.MaxChannelCacheSize = maxChannelCacheSize;
        }

        public int Port { get; private set; }
        public bool Listening { get; private set; }
        public int ConnectionCount { get; private set; }
        public int MaxChannelCacheSize { get; private set; }
    }
}
