// Stands in for the lost base of the received (incoming) packets of the room protocol.
using BinaryStreams;
using QQRobot;
using Runtime.Sessions;

namespace Packets.Core
{
    internal abstract class PacketBase : ofDpHj0cPOBFALOvxbR.PacketHandler
    {
        protected PacketBase()
        {
        }

        /// <summary>An incoming packet of the given command that is built, not read.</summary>
        protected PacketBase(QQCommand command, SessionManager session) : base(null, session)
        {
            SetCommand(command);
        }

        protected PacketBase(SeekableBinaryWriter body, int length, SessionManager session, bool udp) : base(body, length, session, udp)
        {
        }
    }
}
