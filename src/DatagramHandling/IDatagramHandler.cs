using Connections;
using System.Net;

namespace DatagramHandling
{
	/// <summary>
	/// Maps a raw datagram and its sender to a PeerConnection.
	/// </summary>
	internal interface IDatagramHandler
	{
		// Methods
		PeerConnection HandleDatagram(IPEndPoint endPoint, byte[] data);
	}
}
