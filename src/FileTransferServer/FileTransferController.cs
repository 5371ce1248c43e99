using ESFramework;
using ESPlus.Application.FileTransfering;
using ESPlus.Application.FileTransfering.Server;
using FileTransferControl;
using Messaging.Senders;
using PacketContract;

namespace FileTransferServer
{
    internal class FileTransferController : FileControllerBase, IBaseFileController, IFileController
    {
        private IMessageSender channel;

        public void SetMessageChannel(IMessageSender chl)
        {
            this.channel = chl;
        }

        /// <summary>
        /// SetMessageChannel must run before any send, since channel stays null until then.
        /// </summary>
        protected override void SendMessage(IPacketContract message)
        {
            // Continue makes a busy channel not hold up this call.
            this.channel.SendMessage(message, ActionTypeOnChannelIsBusy.Continue);
        }
    }

}
