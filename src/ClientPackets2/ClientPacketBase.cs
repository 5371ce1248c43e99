// Stands in for the lost base of the outgoing user property requests. They carry only their
// bodies; header, encryption and framing are those of QQProtocolCodec.PacketCodec4.
using BinaryStreams;
using QQRobot;
using Runtime.Sessions;

namespace ClientPackets2
{
    internal abstract class ClientPacketBase : QQProtocolCodec.PacketCodec4
    {
        protected ClientPacketBase(QQCommand command, bool ack, SessionManager session) : base(command, ack, session)
        {
        }

        protected ClientPacketBase(SeekableBinaryWriter body, int length, SessionManager session, bool udp) : base(body, length, session, udp)
        {
        }
    }
}
