using System;
using System.Net.Sockets;

namespace Org.Mentalis.Network.ProxySocket {
	#region State
	/// <summary>
	/// The handshake steps in declaration order: connect, authenticate, then send the destination.
	/// </summary>
	public enum State {
		ConnectServer,
		AuthSent,
		AuthReceive,
		Authenticated,
		SendDest,				
	}
	#endregion
	#region ProxyTypes
	/// <summary>
	/// Enumerator that defines the possible proxy types.
	/// </summary>
	public enum ProxyTypes {
		/// <summary>
		/// None means the connection goes straight through with no proxy.
		/// </summary>
		None,
		Socks4,
		Socks5,
		Http
	}
	#endregion
	#region delegate HandShakeComplete
	/// <summary>
	/// Represents the method that is called when a proxy handshake has completed.
	/// </summary>
	public delegate void HandShakeComplete(Exception error);
	#endregion
}
