namespace ESPlatform.Platform
{
    // Own engine code: the construction hook the obfuscated build called.
    public partial class PlatformServer
    {
        private static void InitializeInstance(PlatformServer instance)
        {
            // Nothing to register here.
        }
    }
}
