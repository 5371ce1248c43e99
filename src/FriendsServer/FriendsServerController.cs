using System.Collections.Generic;
using Catalog;
using ESBasic;
using ESFramework.Server;
using ESFramework.Server.UserManagement;
using ESPlus.Application;
using ESPlus.Application.Friends;
using ESPlus.Application.Friends.Server;
using PacketContract;
using uRIdgTLYPVFGItpNCOC;

namespace FriendsServer
{
    // Own engine type, written from its callers: answers the friend list requests and tells a
    // user's online friends when the user comes online or goes offline.
    internal class FriendsServerController : ServerControllerBase<FriendsMessageTypeRoom>, IMessageHandler, IFriendsController
    {
        private IFriendsManager friendsManager;

        public FriendsServerController()
        {
            this.FriendNotifyEnabled = true;
        }

        public bool FriendNotifyEnabled { get; set; }
        public bool UseFriendNotifyThread { get; set; }

        public void SetFriendsManager(IFriendsManager value) { this.friendsManager = value; }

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
            if (this.FriendNotifyEnabled && this.friendsManager != null)
            {
                this.NotifyContacts(userID, messageType, this.UseFriendNotifyThread, delegate { return this.Friends(userID, null); });
            }
        }
    }
}
