using PacketContract;

namespace Catalog
{
    // Own engine type, written from its callers: handles the message types of one message type
    // room; the returned message (or null) is the answer to send back.
    internal interface IMessageHandler
    {
        bool CanProcess(int messageType);
        IPacketContract ProcessMessage(IPacketContract message);
    }
}
