using System.Runtime.CompilerServices;

namespace SOLTADEX.Communication.Plus.Application.Basic
{
	/// <summary>
	/// Names the user forced offline. The parameterless constructor leaves the ID null until the
	/// setter assigns it.
	/// </summary>
	public class KickOutContract
	{
		private string userBeKickedOut;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KickOutContract()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KickOutContract(string targetUserID)
		{
			userBeKickedOut = targetUserID;
		}

		public string UserBeKickedOut
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return userBeKickedOut;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				userBeKickedOut = value;
			}
		}
	}
}
