// Stands in for the lost enum that names the kind of link a channel runs over.
namespace SVF6cEkf0fpaGFJRLm4
{
    internal enum ChannelState
    {
        Tcp,
        UDP,
        UdpP2P
    }
}
