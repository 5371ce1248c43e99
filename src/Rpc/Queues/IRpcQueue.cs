using PacketContract;
using wc9sk7LR6jWNhgyP4ep;

namespace Rpc.Queues
{
    // Own engine type, written from its callers: matches answers to the requests waiting for them,
    // by message type and message ID.
    internal interface IRpcQueue
    {
        void RegisterCallback(int messageType, int messageId, ResponseCallback callback, object state);
        void PushResponse(IPacketContract response);
        IPacketContract PickupResponse(int messageType, int messageId);
    }
}
