// Stands in for the lost group handler of the server engine: it sends group broadcasts on to the
// online members of the group and tells a user's groupmates when the user comes online or goes
// offline.
using System.Collections.Generic;
using System.Threading;
using ChannelMessaging;
using ChannelModels;
using Closing;
using ESBasic;
using Group.Broadcast;
using Groups.Members;
using MessageRouting;
using Messaging14;
using NES1BfUyCM84TPxKS3r;
using PacketFactories;
using PeerSessions;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Application.Group;

namespace c9MxJVAtphNaIwhAUan
{
    internal class ServerGroupHandler : IMessageProcessor, IGroupBroadcaster
    {
        private GroupMessageTypeRoom room;
        private IPacketFactory packetFactory;
        private IChannelSender sender;
        private HHBUgYw30BcMLIXyDgn.ChatClient6 userManager;
        private IGroupMembers groupMembers;
        private IMemberSink memberSink;

        public ServerGroupHandler()
        {
            this.GroupNotifyEnabled = true;
        }

        public bool GroupNotifyEnabled { get; set; }
        public bool UseGroupNotifyThread { get; set; }

        public event CbGeneric<string, string, int, byte[]> BroadcastReceived;

        public void SetUserManager(HHBUgYw30BcMLIXyDgn.ChatClient6 value) { this.userManager = value; }
        public void SetRoom(GroupMessageTypeRoom value) { this.room = value; }
        public void SetPacketFactory(IPacketFactory value) { this.packetFactory = value; }
        public void SetSender(IChannelSender value) { this.sender = value; }

        /// <summary>The application's groups (null: no groups).</summary>
        public void SetGroupMembers(IGroupMembers value) { this.groupMembers = value; }
        public void SetMemberSink(IMemberSink value) { this.memberSink = value; }

        public void Initialize()
        {
            this.userManager.SomeOneConnected += new CbGeneric<PeerSession>(this.OnConnected);
            this.userManager.SomeOneDisconnected += new CbGeneric<PeerSession, CloseReason>(this.OnDisconnected);
        }

        private static string ServerUserID
        {
            get { return Resources3.StringTable.GetString(152308); }
        }

        private List<string> OnlineMembers(string groupID, string except)
        {
            List<string> online = this.groupMembers == null ? null : this.groupMembers.GetGroupOnlineList(groupID);
            online = online == null ? new List<string>() : new List<string>(online);
            online.Remove(except);
            return online;
        }

        public bool CanProcess(int messageType)
        {
            return this.room.Contains(messageType);
        }

        public IPacket ProcessMessage(IPacket packet)
        {
            IMessage header = packet.Header;
            if (header.MessageType == this.room.BroadcastByServer)
            {
                BroadcastContract contract = this.packetFactory.Create<BroadcastContract>(packet);
                if (contract == null)
                {
                    return null;
                }
                this.SendToAll(packet, this.OnlineMembers(contract.GroupID, header.UserID), ActionTypeOnChannelIsBusy.Continue);
                CbGeneric<string, string, int, byte[]> handler = this.BroadcastReceived;
                if (handler != null)
                {
                    handler(header.UserID, contract.GroupID, contract.InformationType, contract.Content);
                }
            }
            else if (header.MessageType == this.room.BroadcastBlob)
            {
                this.SendToAll(packet, this.OnlineMembers(header.DestUserID, header.UserID), ActionTypeOnChannelIsBusy.Continue);
            }
            return null;
        }

        /// <summary>From the server to the online members of the group.</summary>
        public void Broadcast(string groupID, int broadcastType, byte[] content, ActionTypeOnChannelIsBusy action)
        {
            IPacket packet = this.packetFactory.Bind222<BroadcastContract>(ServerUserID, this.room.BroadcastByServer, new BroadcastContract(groupID, broadcastType, content), groupID);
            this.SendToAll(packet, this.OnlineMembers(groupID, null), action);
        }

        private void SendToAll(IPacket packet, List<string> users, ActionTypeOnChannelIsBusy action)
        {
            foreach (string user in users)
            {
                this.sender.TrySendTo(packet, user, action);
            }
        }

        private void OnConnected(PeerSession session)
        {
            this.NotifyGroupmates(session.UserID, this.room.GroupmateConnectedNotify);
        }

        private void OnDisconnected(PeerSession session, CloseReason reason)
        {
            this.NotifyGroupmates(session.UserID, this.room.GroupmateOfflineNotify);
        }

        private void NotifyGroupmates(string userID, int messageType)
        {
            if (!this.GroupNotifyEnabled || this.groupMembers == null)
            {
                return;
            }
            if (this.UseGroupNotifyThread)
            {
                ThreadPool.QueueUserWorkItem(delegate { this.DoNotify(userID, messageType); });
            }
            else
            {
                this.DoNotify(userID, messageType);
            }
        }

        private void DoNotify(string userID, int messageType)
        {
            List<string> online = this.memberSink.FilterOnline(this.groupMembers.GetGroupMemberList(userID));
            online.Remove(userID);
            IPacket notice = this.packetFactory.Bind222<UserContract>(ServerUserID, messageType, new UserContract(userID), ServerUserID);
            this.SendToAll(notice, online, ActionTypeOnChannelIsBusy.Continue);
        }
    }
}
