using Cryptography;
using Packets.Core;

namespace InboundPackets
{
	/// <summary>
	/// outPacket is an ordinary parameter, not a C# out parameter.
	/// </summary>
	internal delegate void PacketReceivedHandler(PacketBase inPacket, CipherTransform outPacket);
}
