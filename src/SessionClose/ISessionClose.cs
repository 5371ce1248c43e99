using ESBasic;
using ESFramework.Engine.Udp.Reliable;
using System.Net;

namespace SessionClose
{
	/// <summary>
	/// Close takes the cause and whether to send a packet.
	/// </summary>
	internal interface ISessionClose
	{
		// Methods
		void Close(SessionClosedCause Cause, bool SendPacketOrNot);

		// Properties
		[System.Runtime.CompilerServices.SpecialName]
		void AddClosedHandler(CbGeneric<ISessionClose, SessionClosedCause> value);
		/// <summary>
		/// Closed handlers are added and removed through methods rather than a C# event, so each
		/// removal has to pass the same delegate that was added.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void RemoveClosedHandler(CbGeneric<ISessionClose, SessionClosedCause> value);
		[System.Runtime.CompilerServices.SpecialName]
		bool IsClosed();
		[System.Runtime.CompilerServices.SpecialName]
		IPEndPoint GetRemoteEndPoint();
		[System.Runtime.CompilerServices.SpecialName]
		string GetSessionId();
	}
}
