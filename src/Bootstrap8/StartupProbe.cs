using System.Runtime.CompilerServices;

namespace Bootstrap8
{
    partial class StartupProbe
    {
        partial void ConstructBase(StartupProbe instance);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StartupProbe()
        {
            InitializeStartup();
            ConstructBase(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static StartupProbe()
        {
            InitializeStartup();
            RunStartupCheck();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStartup()
        {
            Bootstrap5.StartupHelper.Run2();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupCheck()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
