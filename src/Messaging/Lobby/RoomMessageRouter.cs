using System.Net;
using ESBasic.Loggers;
using ESFramework;
using ESFramework.Server.UserManagement;
using ESPlus.Application.P2PSession;
using Catalog;
using ChannelProvider;
using Messaging.Senders;
using PacketContract;
using Resources3;
using uRIdgTLYPVFGItpNCOC;

namespace Messaging.Lobby
{
    /// <summary>
    /// Handles only the message types listed in roomMessageTypes. All of the properties must be set
    /// before any message arrives.
    /// </summary>
    internal class RoomMessageRouter : IMessageHandler
    {
        private IChannelProvider sessionHandler = null;

        private P2PSessionMessageTypeRoom roomMessageTypes = null;

        private IMessageSender messageSender = null;

        private IUserManager userManager;

        private IPlatformUserManager platformUserManager;

        protected IAgileLogger logger = new EmptyAgileLogger();

        public IChannelProvider SessionHandler
        {
            set { sessionHandler = value; }
        }

        public P2PSessionMessageTypeRoom RoomMessageTypes
        {
            set { roomMessageTypes = value; }
        }

        public IMessageSender MessageSender
        {
            set { messageSender = value; }
        }

        public IUserManager UserManager
        {
            set { userManager = value; }
        }

        public IPlatformUserManager PlatformUserManager
        {
            set { platformUserManager = value; }
        }

        public IAgileLogger Logger
        {
            set
            {
                // A null value is ignored, so logger always holds a usable instance, which is the
                // empty logger by default.
                if (value != null)
                {
                    logger = value;
                }
            }
        }

        public bool CanProcess(int messageType)
        {
            return roomMessageTypes.Contains(messageType);
        }

        public IPacketContract ProcessMessage(IPacketContract packet)
        {
            IMessageEnvelope header = packet.Header;
            int messageType = header.MessageType;

            if (messageType == roomMessageTypes.P2PLogon)
            {
                P2PLogonContract logon = sessionHandler.CreateChannel<P2PLogonContract>(packet);
                // Stores the address the client reported for itself under the sender's UserID, and
                // nothing is returned.
                userManager.SetP2PAddress(header.UserID, logon.P2PAddress_0);
                return null;
            }

            if (messageType == roomMessageTypes.ReqUserData)
            {
                ReqUserDataContract request = sessionHandler.CreateChannel<ReqUserDataContract>(packet);
                UserData userData = platformUserManager.GetUserData(request.FriendID);
                IMessageEnvelope responseHeader = sessionHandler.Wrap(header);
                // An unknown friend still produces a response, with a null body.
                return sessionHandler.FindChannel222<ResUserDataContract>(responseHeader, userData == null ? null : new ResUserDataContract(request.FriendID, userData.P2PAddress_0));
            }

            if (messageType == roomMessageTypes.InviteTcpP2P)
            {
                messageSender.SendMessageToAddress(packet, header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
                return null;
            }

            if (messageType == roomMessageTypes.GetMyPublicIPE)
            {
                IMessageEnvelope responseHeader = sessionHandler.Wrap(header);
                IPEndPoint address = userManager.GetUserAddress(header.UserID);
                string endPointText = address.ToString();
                string ipText = address.Address.ToString();
                if (!endPointText.StartsWith(ipText))
                {
                    string message = string.Format(StringTable.GetString(214168), header.UserID, endPointText, ipText);
                    logger.LogWithTime(message);
                }

                // The reply carries the address and port as the server sees this user's
                // connection.
                return sessionHandler.FindChannel222<PublicIPEResponseContract>(responseHeader, new PublicIPEResponseContract(ipText.Trim(), address.Port));
            }

            // Hole-punching messages are relayed to DestUserID without being read, the same way as
            // InviteTcpP2P.
            if (messageType == roomMessageTypes.Help4UDP_FeedbackVacancy)
            {
                messageSender.SendMessageToAddress(packet, header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
                return null;
            }

            if (messageType == roomMessageTypes.Help4UDP_SynAck)
            {
                messageSender.SendMessageToAddress(packet, header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
                return null;
            }

            if (messageType == roomMessageTypes.Help4UDP_Exit)
            {
                messageSender.SendMessageToAddress(packet, header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
                return null;
            }

            if (messageType == roomMessageTypes.Help4UDP_PMTUTestAck)
            {
                messageSender.SendMessageToAddress(packet, header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
                return null;
            }

            // Any other message type returns null without being forwarded.
            return null;
        }
    }
}
