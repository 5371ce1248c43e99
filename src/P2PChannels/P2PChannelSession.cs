using EventHandling;
using P2PChannel;
using ChannelEvents;
using egmMiie3siFalXw3wql;
using Messaging14;
using SOLTADEX;
using Channels.Peers;
using SOLTADEX.Communication;
using Validation;
using Connections;
using SOLTADEX.Communication.Basic;
using SncYnnCtHCb3HZCgaZO;
using ChannelModels;
using vNmJZs9uftTRgPQjXLO;
using TdZt8FexoBF9h8IemTf;

namespace P2PChannels
{
    /// <summary>
    /// Routes each packet through the message handler, then tries a direct peer-to-peer channel,
    /// and may fall back to the server channel.
    /// </summary>
    class P2PChannelSession : SncYnnCtHCb3HZCgaZO.IP2PChannelSession
    {
        private IMessageHandler messageHandler;
        private IP2PChannelBase p2pChannels;
        private IPeerChannel peerChannel;

        public P2PChannelSession()
            : this(null, null, null)
        { 
        }

        public P2PChannelSession(IPeerChannel channel, IMessageHandler handler, IP2PChannelBase channels)
        {
            // Null arguments get default instances, so the fields are never null after
            // construction.
            messageHandler = handler ?? new EventBroker();
            p2pChannels = channels ?? new P2PChannelManager();
            OnDisconnected(channel);
        }

        public void OnConnected(IMessageHandler handler)
        {
            messageHandler = handler ?? new EventBroker();
        }

        public void OnError(IP2PChannelBase channels)
        {
            p2pChannels = channels ?? new P2PChannelManager();
        }

        public void OnDisconnected(IPeerChannel channel)
        {
            this.peerChannel = channel;
        }

        /// <summary>
        /// Null means the current channel is not a Connection2, so its state is unknown.
        /// </summary>
        public bool? Connected
        {
            get 
            {
                Connection2 connection = this.peerChannel as Connection2;
                return (connection == null) ? null : new bool?(connection.Connected);
            }
        }
        #region //连接管理

        public bool IsP2PChannelExist(string query)
        {
            return this.p2pChannels.IsP2PChannelExist(query);
        }

        public void Open(IPacket packet, bool executeNow, bool block, ActionTypeOnChannelIsBusy busyAction)
        {
            // Unless the destination passes IsEmptyOrMatch or executeNow is set, the packet goes
            // through Send with SendMode.No, which keeps the server fallback.
            if (!StringValidator.IsEmptyOrMatch(packet.Header.DestUserID) && !executeNow)
            {
                this.Send(packet, SendMode.No, block, packet.Header.DestUserID, busyAction);
                return;
            }
            IPacket handledPacket = this.messageHandler.HandleRequest(packet);
            if (handledPacket != null)
            {
                this.peerChannel.SendPacket(handledPacket, block, busyAction);
            }
        }

        public void Send(IPacket packet, SendMode sendByte, bool block, string connectedUserID, ActionTypeOnChannelIsBusy busyAction)
        {
            IPacket p2pdata = this.messageHandler.HandleRequest(packet);
            // A null result from the handler drops the packet.
            if (p2pdata == null)
            {
                return;
            }
            // True means the direct channel took the packet.
            if (p2pChannels.OpenChannel(connectedUserID, p2pdata, block, busyAction))
            {
                return;
            }
            // SendMode.Yes turns off the fallback over the server channel.
            if (sendByte != SendMode.Yes)
            {
                this.peerChannel.SendPacket(p2pdata, block, busyAction);
            }
        }


        #endregion

    }
}
