// Stands for the obfuscator's loader of embedded assemblies. This build embeds none: every
// assembly lies beside the program, where the runtime finds it, so there is nothing to do.
namespace ResourceLoader
{
    internal static class AssemblyLoader
    {
        internal static void Initialize()
        {
        }
    }
}
