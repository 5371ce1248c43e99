// Stands in for the lost outbound sender of the server engine: it sends a packet to a logged-on
// user at the endpoint the user manager knows for it, through the engine's transport, after the
// event hub has seen the packet.
using System.Net;
using ChannelEvents;
using ChannelMessaging;
using ChannelModels;
using BroadcastChannel;
using ESBasic.Loggers;
using Messaging14;
using SOLTADEX.Communication.Basic;

namespace ChannelBuffering
{
    internal class PeerSender : IChannelSender
    {
        private HHBUgYw30BcMLIXyDgn.ChatClient6 userManager;
        private IMessageHandler sessionLookup;
        private IBroadcastChannel transport;
        private IAgileLogger logger = new EmptyAgileLogger();

        public void SetEndPointResolver(HHBUgYw30BcMLIXyDgn.ChatClient6 value) { this.userManager = value; }
        public void SetSessionLookup(IMessageHandler value) { this.sessionLookup = value; }
        public void SetTransport(IBroadcastChannel value) { this.transport = value; }
        public void SetLogger(IAgileLogger value) { this.logger = value ?? new EmptyAgileLogger(); }

        public bool TrySendTo(IPacket packet, string userID, ActionTypeOnChannelIsBusy action)
        {
            return this.SendTo(packet, this.userManager.GetUserEndPoint(userID), false, action);
        }

        public bool TryRemove(IPacket packet, string userID, ActionTypeOnChannelIsBusy action)
        {
            return this.SendTo(packet, this.userManager.GetUserEndPoint(userID), true, action);
        }

        public void Reset(IPacket packet, ActionTypeOnChannelIsBusy action)
        {
            this.TrySendTo(packet, packet.Header.DestUserID, action);
        }

        /// <summary>The answer goes back to the endpoint its request came from, else to its destination user.</summary>
        public void Disconnect(IPacket packet, ActionTypeOnChannelIsBusy action)
        {
            IPEndPoint endPoint = packet.GetSourceEndPoint() as IPEndPoint;
            if (endPoint == null)
            {
                endPoint = this.userManager.GetUserEndPoint(packet.Header.DestUserID);
            }
            this.SendTo(packet, endPoint, false, action);
        }

        private bool SendTo(IPacket packet, IPEndPoint endPoint, bool retry, ActionTypeOnChannelIsBusy action)
        {
            if (endPoint == null || packet == null)
            {
                return false;
            }
            if (this.sessionLookup != null)
            {
                packet = this.sessionLookup.HandleRequest(packet);
                if (packet == null)
                {
                    return false;
                }
            }
            try
            {
                return retry ? this.transport.TrySendWithRetry(endPoint, packet, action) : this.transport.TrySend(endPoint, packet, action);
            }
            catch (System.Exception ex)
            {
                this.logger.Log(ex, typeof(PeerSender).Name, ErrorLevel.Standard);
                return false;
            }
        }
    }
}
