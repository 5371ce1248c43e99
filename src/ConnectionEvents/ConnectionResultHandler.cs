using System.Net.Sockets;

namespace ConnectionEvents
{
	/// <summary>
	/// Carries both the outcome flag and the socket it refers to.
	/// </summary>
	internal delegate void ConnectionResultHandler(bool Success, Socket Remote);
}
