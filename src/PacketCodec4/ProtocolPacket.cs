// Stands in for the lost base of the room protocol's reply packets. Header, body length and key
// choice are those of PacketCodec3.PacketEncoderBase, the one received-packet layout in the tree;
// the replies add only their body readers.
using BinaryStreams;
using Runtime.Sessions;

namespace PacketCodec4
{
    internal abstract class ProtocolPacket : PacketCodec3.PacketEncoderBase
    {
        protected ProtocolPacket()
        {
        }

        protected ProtocolPacket(SeekableBinaryWriter body, int length, SessionManager session, bool udp) : base(body, length, session, udp)
        {
        }
    }
}
