using System.Net;
using System.Runtime.CompilerServices;
using uRIdgTLYPVFGItpNCOC;

namespace PacketContract
{
	/// <summary>
	/// Serializes to a byte array and carries its own envelope and remote endpoint.
	/// </summary>
	internal interface IPacketContract
	{
		// Methods
		byte[] ToStream();
		int GetLength();

		// Properties
		[SpecialName]
		IPEndPoint GetRemoteEndPoint();
		IMessageEnvelope Header
		{
			get;
		}
	}
}
