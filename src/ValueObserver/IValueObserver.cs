namespace ValueObserver
{
    internal interface IValueObserver
    {
        void Observer(Messaging.Relays.IRelayFilter p0);

        void OnReceived(ChannelMonitor.IChannelMonitor p0);

        void OnFailed(ChannelMonitor.IChannelMonitor p0);

        /// <summary>
        /// Transform and Filter each map one packet contract to another.
        /// </summary>
        PacketContract.IPacketContract Transform(PacketContract.IPacketContract p0);

        PacketContract.IPacketContract Filter(PacketContract.IPacketContract p0);

        /// <summary>
        /// Removal needs an equal delegate, so keep the instance passed here.
        /// </summary>
        void AddObserver(ESBasic.CbGeneric<PacketContract.IPacketContract> p0);

        void RemoveObserver(ESBasic.CbGeneric<PacketContract.IPacketContract> p0);
    }
}
