namespace EventHandling
{
    using ChannelModels;
    using ESBasic;
    using System;
    using System.Threading;

    internal class EventBroker : ChannelEvents.IMessageHandler
    {
        private CbGeneric<IPacket> packetReceived;

        public void SetPacketMapper(ChannelEventArgs.IMessageFilter filter)
        {
        }

        public void SetSecondaryFilter(MessageFilters.IMessageFilter filter)
        {
        }

        public void SetPrimaryFilter(MessageFilters.IMessageFilter filter)
        {
        }

        public void AddPacketHandler(CbGeneric<IPacket> value)
        {
            CbGeneric<IPacket> previous;
            CbGeneric<IPacket> current = this.packetReceived;
            // Lock-free add: retry until no other thread replaced the handler list between the
            // read and the swap, so concurrent adds are never lost.
            do
            {
                previous = current;
                CbGeneric<IPacket> combined = (CbGeneric<IPacket>) Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange<CbGeneric<IPacket>>(ref this.packetReceived, combined, previous);
            }
            while (current != previous);
        }

        public void RemovePacketHandler(CbGeneric<IPacket> value)
        {
            CbGeneric<IPacket> previous;
            CbGeneric<IPacket> current = this.packetReceived;
            // Same compare-and-swap retry as AddPacketHandler; removing a handler that is not in
            // the list leaves the list unchanged.
            do
            {
                previous = current;
                CbGeneric<IPacket> remaining = (CbGeneric<IPacket>) Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange<CbGeneric<IPacket>>(ref this.packetReceived, remaining, previous);
            }
            while (current != previous);
        }

        /// <summary>
        /// Returns the same packet instance, and no handler is invoked here.
        /// </summary>
        public IPacket HandleRequest(IPacket packet)
        {
            return packet;
        }

        public IPacket HandleResponse(IPacket packet)
        {
            return packet;
        }
    }
}
