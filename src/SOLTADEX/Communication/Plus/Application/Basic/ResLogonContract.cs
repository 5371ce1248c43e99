using System.Runtime.CompilerServices;

namespace SOLTADEX.Communication.Plus.Application.Basic
{
	/// <summary>
	/// Logon reply that passes every argument straight to LogonResponse and adds no state of its
	/// own.
	/// </summary>
	public class ResLogonContract : LogonResponse
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResLogonContract()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResLogonContract(LogonResult result, string failureCause, bool P2P, bool group, bool useAsP2PServer)
			: base(result, failureCause, P2P, group, useAsP2PServer)
		{
		}
	}
}
