// Stands in for the lost role interface of the UDP P2P channel manager as session host; no
// caller uses a member through it.
namespace SessionServers
{
    internal interface IP2PSessionHost
    {
    }
}
