using SOLTADEX.Communication.Basic;
using ChannelMessaging;
using ChannelModels;
using FileTransfer2;

namespace ChannelBusyHandling
{
    internal class ChannelBusyHandler : FileTransferBase, NlQXx2xIh7ZoqcvaKtC.IChannelHandler, aZD9dAwX2rdMd6V9hoj.IChannelEvents
    {
        private IChannelSender channelSender;

        /// <summary>
        /// Must be set before the first response arrives.
        /// </summary>
        public void SetChannel(IChannelSender sender)
        {
            this.channelSender = sender;
        }

        protected override void HandleResponse(IPacket packet)
        {
            // Every response is passed on with Continue as the busy-channel action.
            this.channelSender.Disconnect(packet, ActionTypeOnChannelIsBusy.Continue);
        }
    }
}
