using ESFramework;
using Catalog;
using Messaging.Senders;
using FileTransferMessaging;
using PacketContract;
using uRIdgTLYPVFGItpNCOC;

namespace Messaging.Sessions
{
    internal partial class MessageRelay : FileMessageHandlerBase, IMessageHandler
    {
        private IMessageSender messageSender;

        public IMessageSender MessageSender
        {
            set { messageSender = value; }
        }

        /// <summary>
        /// Packets addressed to the server user are handled locally. Every other packet is
        /// forwarded to its DestUserID, and the caller gets null back.
        /// </summary>
        public IPacketContract ProcessMessage(IPacketContract packet)
        {
            IMessageEnvelope header = packet.Header;
            if (NetServer.IsServerUser(header.DestUserID))
            {
                return base.ProcessMessage(packet);
            }

            messageSender.SendMessageToAddress(packet, header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
            return null;
        }
    }
}
