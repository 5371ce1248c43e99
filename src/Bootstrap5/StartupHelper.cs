// Stands for the obfuscator's start-up hook, called from static and instance constructors.
// Nothing in the program depends on what it did (unpacking its own strings and resources), so it is empty.
namespace Bootstrap5
{
    internal static class StartupHelper
    {
        internal static void Run2()
        {
        }
    }
}
