// Stands in for the lost enum that tells why a UDP session to a peer ended, as the peer session
// raises it and the P2P channel connector receives it.
namespace kxkwKNPyariEbNLd7Gf
{
    internal enum ConnectionState
    {
        Lost,
        Disconnected,
        TimedOut,
        Faulted
    }
}
