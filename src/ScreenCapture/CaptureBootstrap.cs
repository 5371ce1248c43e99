using System.Runtime.CompilerServices;
using StatusProbes;

namespace ScreenCapture
{
	internal class CaptureBootstrap : IStatusProbe
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsReady()
		{
			// Always reports ready; there is no state here to check.
			return true;
		}
	}
}
