// Stands in for the lost per-connection packet queue of the renamed engine side: the twin of
// Dispatch.Callbacks.CallbackQueue, holding up to 100 packets for one handler.
using ESBasic;
using ChannelModels;
using Dispatch;

namespace Dispatching
{
    internal class MessageSender2 : QueuedDispatcher<IPacket>
    {
        public MessageSender2(CbGeneric<IPacket> itemDealHandler)
        {
            this.Initialize(100, itemDealHandler);
        }
    }
}
