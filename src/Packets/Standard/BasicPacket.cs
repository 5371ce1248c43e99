// Stands in for the lost base of the room protocol's error reply packet (RobotProtocolErrors.ErrorResponse).
using Packets.Core;
using Runtime.Sessions;

namespace Packets.Standard
{
    internal abstract class BasicPacket : PacketBase
    {
        protected BasicPacket(SessionManager session)
        {
            Session = session;
        }
    }
}
