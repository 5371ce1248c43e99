namespace P2PConnections
{
    // Own engine type, written from its callers: gives the P2P message handler the channel
    // managers it drives (either may be null).
    internal interface IP2PChannelSource
    {
        P2PChannels4.P2PChannelManager GetUdpChannelManager();
        P2PChannelManagement.P2PChannelManager GetTcpChannelManager();
    }
}
