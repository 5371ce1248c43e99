namespace App.FileTransfer
{
    using ChannelProvider;
    using Client.FileTransfer;
    using ESFramework;
    using ESPlus.FileTransceiver;
    using global::Messaging.Senders;
    using PacketContract;

    internal class FilePackageSender : IFileSender
    {
        private string host;
        private IMessageSender messageSender;
        private int port;
        private IChannelProvider channelProvider;

        public FilePackageSender(string host, int port, IMessageSender messageSender, IChannelProvider channelProvider)
        {
            this.host = host;
            this.port = port;
            this.messageSender = messageSender;
            this.channelProvider = channelProvider;
        }

        /// <summary>
        /// The packet is built for the stored host and port and sent to targetId; the boolean send
        /// result is not returned to the caller.
        /// </summary>
        public void SendFilePackage(string targetId, FilePackage package)
        {
            IPacketContract packet = this.channelProvider.ConnectChannel222<FilePackage>(this.host, this.port, package, targetId);
            SendPackage(this.messageSender, packet, targetId, ActionTypeOnChannelIsBusy.Continue);
        }

        /// <summary>
        /// Continue is the action passed to the sender for when the channel is busy.
        /// </summary>
        internal static bool SendPackage(object a, object b, object c, ActionTypeOnChannelIsBusy e) { return ((IMessageSender)a).SendMessageToAddress((IPacketContract)b, (string)c, e); }
    }
}
