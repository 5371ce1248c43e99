namespace ESPlatform.Platform
{
    // Own engine code: the construction hook the obfuscated build called; nothing is registered in it.
    public partial class PlatformServer
    {
        static partial void InitializeInstance(PlatformServer instance);
    }
}
