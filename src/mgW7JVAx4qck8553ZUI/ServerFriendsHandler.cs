// Stands in for the lost friends handler of the server engine: it answers the friend list
// requests from the relations the application gives it, and tells a user's online friends when
// the user comes online or goes offline.
using System.Collections.Generic;
using System.Threading;
using BYWPF8808Qcs1lINY2c;
using ChannelMessaging;
using ChannelModels;
using Closing;
using ESBasic;
using FriendSettings;
using MessageRouting;
using Messaging14;
using NES1BfUyCM84TPxKS3r;
using PacketFactories;
using PeerSessions;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Application.Friends;

namespace mgW7JVAx4qck8553ZUI
{
    internal class ServerFriendsHandler : IMessageProcessor, IFriendSettings
    {
        private NetworkConfigInfo relations;
        private FriendsMessageTypeRoom room;
        private IMemberSink memberSink;
        private IPacketFactory packetFactory;
        private IChannelSender sender;
        private HHBUgYw30BcMLIXyDgn.ChatClient6 userManager;

        public ServerFriendsHandler()
        {
            this.FriendNotifyEnabled = true;
        }

        public bool FriendNotifyEnabled { get; set; }
        public bool UseFriendNotifyThread { get; set; }

        /// <summary>The application's relations (null: nobody has friends).</summary>
        public void SetRelations(NetworkConfigInfo value) { this.relations = value; }
        public void SetRoom(FriendsMessageTypeRoom value) { this.room = value; }
        public void SetMemberSink(IMemberSink value) { this.memberSink = value; }
        public void SetPacketFactory(IPacketFactory value) { this.packetFactory = value; }
        public void SetSender(IChannelSender value) { this.sender = value; }
        public void SetUserManager(HHBUgYw30BcMLIXyDgn.ChatClient6 value) { this.userManager = value; }

        public void Initialize()
        {
            this.userManager.SomeOneConnected += new CbGeneric<PeerSession>(this.OnConnected);
            this.userManager.SomeOneDisconnected += new CbGeneric<PeerSession, CloseReason>(this.OnDisconnected);
        }

        private List<string> Friends(string userID, string tag)
        {
            List<string> friends = this.relations == null ? null : this.relations.GetMembers(userID, tag);
            return friends ?? new List<string>();
        }

        public bool CanProcess(int messageType)
        {
            return this.room.Contains(messageType);
        }

        public IPacket ProcessMessage(IPacket packet)
        {
            IMessage header = packet.Header;
            List<string> result;
            if (header.MessageType == this.room.GetAllOnlineFriends)
            {
                result = this.memberSink.FilterOnline(this.Friends(header.UserID, null));
            }
            else if (header.MessageType == this.room.GetFriends)
            {
                ReqFriendsContract request = this.packetFactory.Create<ReqFriendsContract>(packet);
                result = this.Friends(header.UserID, request == null ? null : request.Tag);
                if (request != null && request.JustOnline)
                {
                    result = this.memberSink.FilterOnline(result);
                }
            }
            else
            {
                return null;
            }
            IMessage answer = this.packetFactory.Normalize(header);
            return this.packetFactory.Attach222<ResFriendsContract>(answer, new ResFriendsContract(result));
        }

        private void OnConnected(PeerSession session)
        {
            this.NotifyFriends(session.UserID, true);
        }

        private void OnDisconnected(PeerSession session, CloseReason reason)
        {
            this.NotifyFriends(session.UserID, false);
        }

        private void NotifyFriends(string userID, bool connected)
        {
            if (!this.FriendNotifyEnabled || this.relations == null)
            {
                return;
            }
            if (this.UseFriendNotifyThread)
            {
                ThreadPool.QueueUserWorkItem(delegate { this.DoNotify(userID, connected); });
            }
            else
            {
                this.DoNotify(userID, connected);
            }
        }

        private void DoNotify(string userID, bool connected)
        {
            int messageType = connected ? this.room.FriendConnectedNotify : this.room.FriendOfflineNotify;
            string serverUserID = Resources3.StringTable.GetString(152308);
            foreach (string friend in this.memberSink.FilterOnline(this.Friends(userID, null)))
            {
                IPacket notice = this.packetFactory.Bind222<FriendNotifyContract>(serverUserID, messageType, new FriendNotifyContract(userID, connected), friend);
                this.sender.TrySendTo(notice, friend, ActionTypeOnChannelIsBusy.Continue);
            }
        }
    }
}
