namespace ServerHost
{
    // Own engine code: the construction hook the obfuscated build called, and the initialized
    // flag the cluster host asks.
    internal partial class RapidServerEngine
    {
        public bool IsInitialized()
        {
            return this.initialized;
        }

        private static void RegisterInstance(RapidServerEngine instance)
        {
            // Nothing to register here.
        }
    }
}
