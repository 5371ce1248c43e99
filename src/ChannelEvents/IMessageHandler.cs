// Stands in for the lost handler contract a channel host runs each packet through
// (implemented by EventBroker and MessageEventHub).
using ESBasic;
using ChannelModels;

namespace ChannelEvents
{
    internal interface IMessageHandler
    {
        void SetPacketMapper(ChannelEventArgs.IMessageFilter filter);

        void SetSecondaryFilter(MessageFilters.IMessageFilter filter);

        void SetPrimaryFilter(MessageFilters.IMessageFilter filter);

        void AddPacketHandler(CbGeneric<IPacket> handler);

        void RemovePacketHandler(CbGeneric<IPacket> handler);

        IPacket HandleRequest(IPacket packet);

        IPacket HandleResponse(IPacket packet);
    }
}
