// Stands in for the lost group part of the client engine (named like an interface by the
// obfuscator; its callers create it with new): it raises the groupmate and broadcast notices the
// group message handler passes in, and sends broadcasts to a group through the server.
using Channels.Peers;
using ESBasic;
using Group.Broadcast;
using iq2Lyk3GttYKOvl8fGk;
using Luq9Hp9P2JOwreQ0yvp;
using PacketFactories;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Application.Group;

namespace zbY47gC8isw3SjJVe2x
{
    internal class IChatClient : IGroupBroadcaster
    {
        private IChannel channel;
        private IPacketFactory packetFactory;
        private GroupMessageTypeRoom room;
        private IPeerChannel peerChannel;
        private P2PChannelManager p2pChannelManager;
        private string currentUserID;

        public IChatClient()
        {
            this.GroupNotifyEnabled = true;
        }

        public event CbGeneric<string> GroupmateConnected;
        public event CbGeneric<string> GroupmateOffline;
        public event CbGeneric<string, string, int, byte[]> BroadcastReceived;

        public bool GroupNotifyEnabled { get; set; }
        public bool UseGroupNotifyThread { get; set; }

        public void SetChannel(IChannel value) { this.channel = value; }
        public void SetPacketFactory(IPacketFactory value) { this.packetFactory = value; }
        public void SetMessageTypeRoom(GroupMessageTypeRoom value) { this.room = value; }
        public void SetPeerChannel(IPeerChannel value) { this.peerChannel = value; }
        public void SetP2PChannelManager(P2PChannelManager value) { this.p2pChannelManager = value; }

        public void Initialize(string userID)
        {
            this.currentUserID = userID;
        }

        /// <summary>A groupmate came online.</summary>
        public void OnGroupmateConnected(string userID)
        {
            if (this.GroupNotifyEnabled && this.GroupmateConnected != null)
            {
                this.GroupmateConnected(userID);
            }
        }

        /// <summary>A groupmate went offline.</summary>
        public void OnGroupmateOffline(string userID)
        {
            if (this.GroupNotifyEnabled && this.GroupmateOffline != null)
            {
                this.GroupmateOffline(userID);
            }
        }

        /// <summary>A broadcast to one of the user's groups arrived (a null sender is the server).</summary>
        public void OnBroadcastReceived(string senderID, string groupID, int informationType, byte[] content)
        {
            if (this.BroadcastReceived != null)
            {
                this.BroadcastReceived(senderID, groupID, informationType, content);
            }
        }

        /// <summary>Sends the broadcast to the group's online members through the server.</summary>
        public void Broadcast(string groupID, int broadcastType, byte[] data, ActionTypeOnChannelIsBusy action)
        {
            ChannelModels.IPacket packet = this.packetFactory.Bind222<BroadcastContract>(this.currentUserID, this.room.BroadcastByServer, new BroadcastContract(groupID, broadcastType, data), groupID);
            this.channel.SendToServer(packet, false, action);
        }
    }
}
