namespace SOLTADEX.Passive
{
    /// <summary>
    /// Holds the one multimedia manager of the process; it is made on first use.
    /// </summary>
    public static class MultimediaManagerFactory
    {
        private static readonly object locker = new object();
        private static IMultimediaManager singleton;

        public static IMultimediaManager GetSingleton()
        {
            lock (locker)
            {
                if (singleton == null)
                {
                    singleton = new MultimediaClient.MultimediaManager();
                }
                return singleton;
            }
        }
    }
}
