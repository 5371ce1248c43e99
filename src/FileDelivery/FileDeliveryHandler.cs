using FileSendingControl;
using Messaging.Senders;
using PacketContract;

namespace FileDelivery
{
    // Own engine type, written from its callers: the server's sending side of file transfers;
    // the packages go out through the server's message sender.
    internal class FileDeliveryHandler : FileSendingManager
    {
        private IMessageSender messageSender;

        public void SetMessageSender(IMessageSender value) { this.messageSender = value; }

        public void SetBlockSize(int value) { this.SetBufferSize(value); }

        protected override bool SendPackage(IPacketContract message, string destUserID)
        {
            return this.messageSender.SendMessage(message, destUserID, ESFramework.ActionTypeOnChannelIsBusy.Continue);
        }

        /// <summary>
        /// Stops the transfers to a user that went offline.
        /// </summary>
        public void CancelUserTransfers(string userID)
        {
            this.DisruptDestOfflineProjects(userID);
        }

        public void OnUserOffline(string userID)
        {
            this.CancelUserTransfers(userID);
        }
    }
}
