namespace ServerHost
{
    // Own engine code: the construction hook the obfuscated build called.
    internal partial class RapidServerEngine
    {
        private static void RegisterInstance(RapidServerEngine instance)
        {
            // Nothing to register here.
        }
    }
}
