using ESBasic;
using ChannelEvents;
using ChannelModels;
using Filtering;
using Mapping;

namespace EventRouting
{
    /// <summary>
    /// Requests pass the primary filter, the mapper, then the secondary filter. Responses pass the
    /// same steps in reverse order.
    /// </summary>
    internal class MessageEventHub : IMessageHandler
    {
        private ChannelEventArgs.IMessageFilter packetMapper = new PassThroughResolver();
        private MessageFilters.IMessageFilter primaryFilter = new AcceptAllFilter();
        private MessageFilters.IMessageFilter secondaryFilter = new AcceptAllFilter();
        private event CbGeneric<IPacket> packetDroppedEvent;

        public MessageEventHub()
        {
            // This handler cannot be removed, so packetDroppedEvent is never null and is raised
            // without a null check.
            this.AddPacketHandler(delegate { });
        }

        public ChannelEventArgs.IMessageFilter GetPacketMapper()
        {
            return this.packetMapper;
        }

        #region IMessageHandler 成员

        public void SetPacketMapper(ChannelEventArgs.IMessageFilter mapper)
        {
            // Null falls back to PassThroughResolver, so packetMapper is never null.
            this.packetMapper = mapper ?? new PassThroughResolver();
        }

        public void SetPrimaryFilter(MessageFilters.IMessageFilter filter)
        {
            // A null argument leaves the current filter in place.
            if (filter != null)
            {
                this.primaryFilter = filter ?? new AcceptAllFilter();
            }
        }

        public void SetSecondaryFilter(MessageFilters.IMessageFilter filter)
        {
            if (filter != null)
            {
                this.secondaryFilter = filter ?? new AcceptAllFilter();
            }
        }

        public void AddPacketHandler(CbGeneric<IPacket> handler)
        {
            this.packetDroppedEvent += handler;
        }

        public void RemovePacketHandler(CbGeneric<IPacket> handler)
        {
            this.packetDroppedEvent -= handler;
        }

        public IPacket HandleRequest(IPacket packet)
        {
            if (!this.primaryFilter.AcceptsRequest(packet))
            {
                this.packetDroppedEvent(packet);
                return null;
            }

            IPacket mapped = this.packetMapper.FilterOutgoing(packet);
            if (!this.secondaryFilter.AcceptsRequest(mapped))
            {
                // Listeners get the packet as received, not the mapped one.
                this.packetDroppedEvent(packet);
                return null;
            }

            return mapped;
        }

        public IPacket HandleResponse(IPacket packet)
        {
            if (!this.secondaryFilter.AcceptsResponse(packet))
            {
                this.packetDroppedEvent(packet);
                return null;
            }

            IPacket mapped = this.packetMapper.FilterIncoming(packet);
            if (!this.primaryFilter.AcceptsResponse(mapped))
            {
                this.packetDroppedEvent(packet);
                return null;
            }

            return mapped;
        }

        #endregion
    }
}
