using Catalog;
using FileTransferMessaging;
using PacketContract;

namespace MessagePassThrough
{
    internal class PassThroughMessageHandler : FileMessageHandlerBase, IMessageHandler
    {
        /// <summary>
        /// Hands every message to the shared file processing and returns its result unchanged.
        /// </summary>
        public IPacketContract ProcessMessage(IPacketContract message)
        {
            return base.ProcessMessage(message);
        }
    }
}
