using ESFramework;
using ESPlus.Application.FileTransfering.Passive;
using FileTransferControl;
using HXsWGlLHpKXJIKuvPgM;
using PacketContract;

namespace FileOutters
{
    // Own engine type, written from its callers: the client's file controller; its messages go to
    // the other user over a P2P channel when there is one, else through the server.
    internal class FileOutterClient : FileControllerBase, IFileOutter
    {
        private Channel2 sender;

        public void SetSender(Channel2 value) { this.sender = value; }
        public void SetTransferSession(FileTransferSessions.IFileTransferSession value) { this.SetSession(value); }

        protected override void SendMessage(IPacketContract message)
        {
            this.sender.SendByP2PChannel(message, ESFramework.Passive.ActionTypeOnNoP2PChannel.TransferByServer, false, message.Header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
        }
    }
}
