namespace SoltadexServerHost
{
    // Own engine code: the construction hook the obfuscated build called.
    internal partial class MultimediaServer
    {
        private static void RegisterInstance(MultimediaServer instance)
        {
            // Nothing to register here.
        }
    }
}
