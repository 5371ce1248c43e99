using System;
using Dispatching;
using ESFramework;
using ESFramework.Passive;
using Messaging5;
using P2PClient;
using PacketContract;
using ValueObserver;

namespace MessageDispatch
{
    // Own engine type, written from its callers: sends every outgoing message through the
    // subscription hub's transform, then over a P2P channel or the server connection.
    internal class MessageDispatcher : IMessageDispatcher
    {
        private readonly ClientConnection connection;
        private readonly IValueObserver hub;
        private P2PControllerClient p2pSender;

        public MessageDispatcher(ClientConnection connection, IValueObserver hub, P2PControllerClient p2pSender)
        {
            this.connection = connection;
            this.hub = hub;
            this.p2pSender = p2pSender;
        }

        public void SetP2PSender(P2PControllerClient value)
        {
            this.p2pSender = value;
        }

        private IPacketContract Transform(IPacketContract message)
        {
            return this.hub == null ? message : this.hub.Transform(message);
        }

        public bool Send(IPacketContract message, bool post, ActionTypeOnChannelIsBusy action)
        {
            IPacketContract data = this.Transform(message);
            if (data == null)
            {
                return false;
            }
            return this.connection.TryOpen(data, post, action);
        }

        public bool IsP2PChannelExist(string userID)
        {
            return this.p2pSender != null && this.p2pSender.IsP2PChannelExist(userID);
        }

        /// <summary>
        /// Over the P2P channel to userID when there is one; otherwise through the server, unless
        /// the caller asked to discard.
        /// </summary>
        public bool SendByP2PChannel(IPacketContract message, ActionTypeOnNoP2PChannel actionOnNoP2P, bool post, string userID, ActionTypeOnChannelIsBusy action)
        {
            IPacketContract data = this.Transform(message);
            if (data == null)
            {
                return false;
            }
            if (this.IsP2PChannelExist(userID) && this.p2pSender.SendByP2PChannel(data, userID, post, action))
            {
                return true;
            }
            if (actionOnNoP2P == ActionTypeOnNoP2PChannel.Discard)
            {
                return false;
            }
            return this.connection.TryOpen(data, post, action);
        }
    }
}
