// Stands in for the lost role interface of the UDP P2P channel connector; no caller uses a
// member through it.
namespace P2P.Channels
{
    internal interface IP2PChannelHost
    {
    }
}
