using PacketContract;

namespace Messaging.Relays
{
    // Own engine type, written from its callers: rewrites every message on its way in and on its
    // way out (null drops it).
    internal interface IRelayFilter
    {
        IPacketContract FilterRelayIncoming(IPacketContract message);
        IPacketContract FilterRelayOutgoing(IPacketContract message);
    }
}
