namespace MessageRouting2
{
    using ChannelMessaging;
    using ChannelModels;
    using FileTransfer.Messaging.Handlers;
    using MessageRouting;
    using SOLTADEX.Communication.Basic;
    using Validation;

    internal class MessageRouter : FileTransferHandler, IMessageProcessor
    {
        private IChannelSender channelSender;

        public void SetChannel(IChannelSender sender)
        {
            this.channelSender = sender;
        }

        /// <summary>
        /// An empty or matching destination is handled locally. Any other destination is forwarded,
        /// and null is returned because no reply goes back to the sender.
        /// </summary>
        public IPacket ProcessMessage(IPacket packet)
        {
            string destUserID = packet.Header.DestUserID;
            if (StringValidator.IsEmptyOrMatch(destUserID))
            {
                return this.ProcessMessage2(packet);
            }
            this.channelSender.TrySendTo(packet, destUserID, ActionTypeOnChannelIsBusy.Continue);
            return null;
        }
    }
}
