namespace Startup2
{
    internal partial class Bootstrapper
    {
		partial void InitializeInstance(Bootstrapper instance);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Bootstrapper()
        {
			// Runs the runtime hook again for each instance. The static constructor has already
			// run it once for the type.
			InitializeRuntime();
            InitializeInstance(this);
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Bootstrapper()
        {
            // The CLR runs this once, before the type is first used. The runtime hook runs before
            // the telemetry loader.
            InitializeRuntime();
            InitializeTelemetry();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void InitializeRuntime() {
            Bootstrap5.StartupHelper.Run2();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool IsReady() {
            return true;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool IsDisabled() {
            return false;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void InitializeTelemetry() {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
