namespace UserLogging
{
    // Own engine code: the construction hook the obfuscated build called.
    internal partial class UserConnectionLogger
    {
        private static void InitializeInstance(UserConnectionLogger instance)
        {
            // Nothing to register here.
        }
    }
}
