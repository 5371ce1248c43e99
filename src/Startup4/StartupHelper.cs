// Stands for the obfuscator's start-up hook under a second name; nothing depends on what it did, so each is empty.
namespace Startup4
{
    internal static class StartupHelper
    {
        internal static void XQvSiqF3AZi()
        {
        }

        internal static void Run()
        {
        }

        internal static void Initialize()
        {
        }
    }
}
