// Stands in for the lost base of the hall's outgoing packets (HallPackets.HallPacket and the others).
// The layout is QQProtocolCodec.PacketCodec4's, whose after-body hook it shows under its own name
// (OnPacketWritten).
using BinaryStreams;
using QQRobot;
using Runtime.Sessions;

namespace Protocol.Packets2
{
    internal abstract class LoginPacketHandler : QQProtocolCodec.PacketCodec4
    {
        protected LoginPacketHandler()
        {
        }

        protected LoginPacketHandler(QQCommand command, bool ack, SessionManager session) : base(command, ack, session)
        {
        }

        protected LoginPacketHandler(SeekableBinaryWriter body, int length, SessionManager session, bool udp) : base(body, length, session, udp)
        {
        }

        protected override void OnBeforeWrite(SeekableBinaryWriter w)
        {
            OnPacketWritten(w);
        }

        /// <summary>Bytes a packet adds after its encrypted body, before the end byte.</summary>
        protected virtual void OnPacketWritten(SeekableBinaryWriter w)
        {
        }
    }
}
