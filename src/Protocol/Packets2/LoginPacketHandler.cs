// Stands in for the lost base of the hall's outgoing packets (HallPackets.HallPacket and the others).
// The layout is QQProtocolCodec.PacketCodec4's, whose length-prefix switch and after-body hook it
// shows under its own names (LengthPrefixed, OnPacketWritten).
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

        /// <summary>Whether the encrypted body goes out behind its 16-bit length.</summary>
        public new virtual bool LengthPrefixed
        {
            get { return base.LengthPrefixed(); }
            set { base.SetLengthPrefixed(value); }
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
