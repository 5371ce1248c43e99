// Stands in for the lost role interface of the UDP P2P channel manager as event source; no
// caller uses a member through it.
namespace ChannelEvents
{
    internal interface IP2PChannelEvents
    {
    }
}
