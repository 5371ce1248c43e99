using ESBasic;
using Dispatch;
using PacketContract;

namespace Dispatch.Callbacks
{
    /// <summary>
    /// 容量为100的消息处理队列
    /// </summary>
    class CallbackQueue : QueuedDispatcher<IPacketContract>
    {
        public CallbackQueue(CbGeneric<IPacketContract> itemDealHandler)
        {
            // At most 100 packets can wait to be handled.
            this.Initialize(100, itemDealHandler);
        }
    }
}
