// Stands in for the lost base of the outgoing room join, key, state and text requests. They carry only their
// bodies; header, encryption and framing are those of QQProtocolCodec.PacketCodec4.
using BinaryStreams;
using QQRobot;
using Runtime.Sessions;

namespace RoomProtocol4
{
    internal abstract class RoomJoinSender : QQProtocolCodec.PacketCodec4
    {
        protected RoomJoinSender()
        {
        }

        protected RoomJoinSender(QQCommand command, bool ack, SessionManager session) : base(command, ack, session)
        {
        }

        protected RoomJoinSender(SeekableBinaryWriter body, int length, SessionManager session, bool udp) : base(body, length, session, udp)
        {
        }
    }
}
