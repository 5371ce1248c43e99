namespace P2PMessaging
{
    using ChannelMessaging;
    using ChannelModels;
    using HHBUgYw30BcMLIXyDgn;
    using MessageRouting;
    using Messaging14;
    using NES1BfUyCM84TPxKS3r;
    using SOLTADEX.Communication.Basic;
    using SOLTADEX.Communication.Basic.Server.UserManagement;
    using SOLTADEX.Communication.Plus.Application.P2PSession;
    using SOLTADEX.Communication.Plus.Core;
    using PacketFactories;
    using PeerSessions;
    using System;
    using System.Net;

    internal class P2PMessageHandler : IMessageProcessor
    {
        private IPacketFactory packetFactory;
        private P2PSessionMessageTypeRoom messageTypes;
        private IChannelSender channel;
        private ChatClient6 peerRegistry;
        private IMemberSink userDirectory;

        public void SetSession(IPacketFactory factory)
        {
            this.packetFactory = factory;
        }

        public void SetMessageTypes(P2PSessionMessageTypeRoom room)
        {
            this.messageTypes = room;
        }

        public void SetChannel(IChannelSender sender)
        {
            this.channel = sender;
        }

        public void SetPeerRegistry(ChatClient6 registry)
        {
            this.peerRegistry = registry;
        }

        public void SetUserDirectory(IMemberSink directory)
        {
            this.userDirectory = directory;
        }

        public bool CanProcess(int messageType)
        {
            // Only types in this room should reach ProcessMessage; any other type returns null.
            return ((BaseMessageTypeRoom) this.messageTypes).Contains(messageType);
        }

        public IPacket ProcessMessage(IPacket message)
        {
            IMessage header;
            // Logon and forwarded messages return null, which means no reply goes to the sender.
            if (message.Header.MessageType == this.messageTypes.P2PLogon)
            {
                P2PLogonContract logon = this.packetFactory.Create<P2PLogonContract>(message);
                // Stores the logon's peer address under the sender's user ID.
                this.peerRegistry.SetP2PAddress(message.Header.UserID, logon.P2PAddress_0);
                return null;
            }
            if (message.Header.MessageType == this.messageTypes.ReqUserData)
            {
                ReqUserDataContract request = this.packetFactory.Create<ReqUserDataContract>(message);
                PeerSession friend = (PeerSession) this.userDirectory.GetSession(request.FriendID);
                header = (IMessage) this.packetFactory.Normalize(message.Header);
                // A friend who is not found still gets a reply, only with a null body.
                return this.packetFactory.Attach222<ResUserDataContract>(header, (friend == null) ? null : new ResUserDataContract(request.FriendID, friend.Address));
            }
            if (message.Header.MessageType == this.messageTypes.InviteTcpP2P)
            {
                // Sent on to the user named in DestUserID, not back to the sender.
                this.channel.TryRemove(message, message.Header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
                return null;
            }
            if (message.Header.MessageType == this.messageTypes.GetMyPublicIPE)
            {
                header = (IMessage) this.packetFactory.Normalize(message.Header);
                // Looks up the endpoint recorded for the sender's user ID.
                IPEndPoint endPoint = (IPEndPoint) this.peerRegistry.GetUserEndPoint(message.Header.UserID);
                return this.packetFactory.Attach222<PublicIPEResponseContract>(header, new PublicIPEResponseContract(endPoint.Address.ToString(), endPoint.Port));
            }
            if (message.Header.MessageType == this.messageTypes.ReceiveUdpP2PProbe)
            {
                this.channel.TryRemove(message, message.Header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
                return null;
            }
            if (message.Header.MessageType == this.messageTypes.GetMyPublicUdpPort)
            {
                header = (IMessage) this.packetFactory.Normalize(message.Header);
                // The port comes from this request's own source endpoint, not from the registry,
                // so it is the port the request reached the server from.
                return this.packetFactory.Attach222<ResPublicUdpPortContract>(header, new ResPublicUdpPortContract(message.GetSourceEndPoint().Port));
            }
            return null;
        }

        /// <summary>
        /// Dependencies start null, so every setter must run before ProcessMessage is called.
        /// </summary>
        public P2PMessageHandler()
        {
            this.packetFactory = null;
            this.messageTypes = null;
            this.channel = null;
        }
    }
}
