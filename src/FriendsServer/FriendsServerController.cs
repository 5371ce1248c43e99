using System.Collections.Generic;
using System.Threading;
using Catalog;
using ChannelProvider;
using ESBasic;
using ESFramework;
using ESFramework.Server;
using ESFramework.Server.UserManagement;
using ESPlus.Application.Friends;
using ESPlus.Application.Friends.Server;
using Messaging.Senders;
using PacketContract;
using uRIdgTLYPVFGItpNCOC;
using UserContract = SOLTADEX.Communication.Plus.Application.Group.UserContract;

namespace FriendsServer
{
    // Own engine type, written from its callers: answers the friend list requests and tells a
    // user's online friends when the user comes online or goes offline.
    internal class FriendsServerController : IMessageHandler, IFriendsController
    {
        private IFriendsManager friendsManager;
        private FriendsMessageTypeRoom room;
        private IPlatformUserManager platformUserManager;
        private IChannelProvider channelProvider;
        private IMessageSender messageSender;
        private IUserManager userManager;

        public FriendsServerController()
        {
            this.FriendNotifyEnabled = true;
        }

        public bool FriendNotifyEnabled { get; set; }
        public bool UseFriendNotifyThread { get; set; }

        public void SetFriendsManager(IFriendsManager value) { this.friendsManager = value; }
        public void SetMessageTypeRoom(FriendsMessageTypeRoom value) { this.room = value; }
        public void SetPlatformUserManager(IPlatformUserManager value) { this.platformUserManager = value; }
        public void SetChannelProvider(IChannelProvider value) { this.channelProvider = value; }
        public void SetMessageSender(IMessageSender value) { this.messageSender = value; }
        public void SetUserManager(IUserManager value) { this.userManager = value; }

        public void Initialize()
        {
            if (this.userManager != null)
            {
                this.userManager.SomeOneConnected += new CbGeneric<UserData>(this.OnConnected);
                this.userManager.SomeOneDisconnected += new CbGeneric<UserData, DisconnectedType>(this.OnDisconnected);
            }
        }

        private List<string> Friends(string userID, string tag)
        {
            return this.friendsManager == null ? new List<string>() : (this.friendsManager.GetFriendsList(userID, tag) ?? new List<string>());
        }

        public bool CanProcess(int messageType)
        {
            return this.room.Contains(messageType);
        }

        public IPacketContract ProcessMessage(IPacketContract message)
        {
            int type = message.Header.MessageType;
            List<string> result;
            if (type == this.room.GetAllOnlineFriends)
            {
                result = this.platformUserManager.SelectOnlineUserFrom(this.Friends(message.Header.UserID, null));
            }
            else if (type == this.room.GetFriends)
            {
                FriendsRequestContract request = this.channelProvider.CreateChannel<FriendsRequestContract>(message);
                result = this.Friends(message.Header.UserID, request == null ? null : request.Tag);
            }
            else
            {
                return null;
            }
            IMessageEnvelope header = this.channelProvider.Wrap(message.Header);
            return this.channelProvider.FindChannel222<List<string>>(header, result);
        }

        private void OnConnected(UserData user)
        {
            this.NotifyFriends(user.UserID, this.room.FriendConnectedNotify);
        }

        private void OnDisconnected(UserData user, DisconnectedType cause)
        {
            this.NotifyFriends(user.UserID, this.room.FriendOfflineNotify);
        }

        private void NotifyFriends(string userID, int messageType)
        {
            if (!this.FriendNotifyEnabled || this.friendsManager == null)
            {
                return;
            }
            if (this.UseFriendNotifyThread)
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
            List<string> online = this.platformUserManager.SelectOnlineUserFrom(this.Friends(userID, null));
            if (online.Count == 0)
            {
                return;
            }
            IPacketContract notice = this.channelProvider.ConnectChannel222<UserContract>(NetServer.SystemUserID, messageType, new UserContract(userID), NetServer.SystemUserID);
            this.messageSender.SendMessage(notice, online, ActionTypeOnChannelIsBusy.Continue);
        }
    }
}
