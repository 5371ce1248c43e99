// Stands in for the lost base of the outgoing room messages and room requests. They carry only their
// bodies; header, encryption and framing are those of QQProtocolCodec.PacketCodec4.
using BinaryStreams;
using QQRobot;
using Runtime.Sessions;

namespace RoomProtocol3
{
    internal abstract class RoomPacketBase : QQProtocolCodec.PacketCodec4
    {
        protected RoomPacketBase(QQCommand command, bool ack, SessionManager session) : base(command, ack, session)
        {
        }

        protected RoomPacketBase(SeekableBinaryWriter body, int length, SessionManager session, bool udp) : base(body, length, session, udp)
        {
        }
    }
}
