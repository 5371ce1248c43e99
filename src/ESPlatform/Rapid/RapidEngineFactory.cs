namespace ESPlatform.Rapid
{
    /// <summary>
    /// The static constructor below runs before the first CreateServerEngine call.
    /// </summary>
    public static class RapidEngineFactory
    {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static IPlatformRapidServerEngine CreateServerEngine(string currentServerID, string acmsIP, int acmsServicePort, int acmsTransferPort)
		{
			// The arguments are passed through unchanged and in the same order. A new engine is
			// built on every call.
			IPlatformRapidServerEngine result = new RapidEngines.AcmsRapidEngine(currentServerID, acmsIP, acmsServicePort, acmsTransferPort);
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static RapidEngineFactory()
		{
			InitializeRuntime();
			InitializeTelemetry();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsRapidReady()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsRapidDisabled()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeTelemetry()
		{
			ResourceLoader.AssemblyLoader.Initialize();
		}
    }
}
