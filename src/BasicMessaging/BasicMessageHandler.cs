using System;
using BasicClient;
using Catalog;
using ChannelProvider;
using ESFramework;
using ESFramework.Passive;
using ESPlus.Application.Basic;
using HXsWGlLHpKXJIKuvPgM;
using Messaging5;
using PacketContract;
using uRIdgTLYPVFGItpNCOC;

namespace BasicMessaging
{
    // Own engine type, written from its callers: the client's handler of basic messages the
    // server (or a peer) sends without being asked: pings to answer, and the notices that this
    // user was kicked or pushed out.
    internal class BasicMessageHandler : IMessageHandler
    {
        private BasicOutterClient basicOutter;
        private BasicMessageTypeRoom room;
        private IChannelProvider channelProvider;
        private ClientConnection channel;
        private Channel2 sender;

        public void SetBasicOutter(BasicOutterClient value) { this.basicOutter = value; }
        public void SetMessageTypeRoom(BasicMessageTypeRoom value) { this.room = value; }
        public void SetChannelProvider(IChannelProvider value) { this.channelProvider = value; }
        public void SetChannel(ClientConnection value) { this.channel = value; }
        public void SetSender(Channel2 value) { this.sender = value; }

        public bool CanProcess(int messageType)
        {
            return this.room.Contains(messageType);
        }

        public IPacketContract ProcessMessage(IPacketContract message)
        {
            int messageType = message.Header.MessageType;
            if (messageType == this.room.PingByServer || messageType == this.room.PingByP2PChannel)
            {
                // The answer goes back to the pinging user (Wrap swaps sender and receiver), by
                // the way the ping came.
                IMessageEnvelope header = this.channelProvider.Wrap(message.Header);
                header.MessageType = this.room.PingAck;
                IPacketContract answer = this.channelProvider.FindChannel222<Bootstrap10.StartupInitializer>(header, null);
                if (messageType == this.room.PingByP2PChannel)
                {
                    this.sender.SendByP2PChannel(answer, ActionTypeOnNoP2PChannel.TransferByServer, false, header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
                }
                else
                {
                    this.sender.Send(answer, false, ActionTypeOnChannelIsBusy.Continue);
                }
                return null;
            }
            if (messageType == this.room.BeingKickedOutNotify || messageType == this.room.BeingPushedOutNotify)
            {
                // Reconnecting would only log on again, so the link stays closed.
                this.channel.AutoReconnect = false;
                if (messageType == this.room.BeingKickedOutNotify)
                {
                    this.basicOutter.ReleaseCallbacks();
                }
                else
                {
                    this.basicOutter.ReleaseHandlers();
                }
                return null;
            }
            // Heartbeat echoes and anything else need no action.
            return null;
        }
    }
}
