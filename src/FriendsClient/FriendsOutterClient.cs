using System.Collections.Generic;
using ChannelProvider;
using ESBasic;
using ESPlus.Application.Friends;
using ESPlus.Application.Friends.Passive;
using HXsWGlLHpKXJIKuvPgM;
using PacketContract;

namespace FriendsClient
{
    // Own engine type, written from its callers: the client's friend list requests and the
    // friend online/offline notices (raised by FriendsMessageHandler).
    internal class FriendsOutterClient : IFriendsOutter
    {
        private Channel2 sender;
        private IChannelProvider channelProvider;
        private FriendsMessageTypeRoom room;
        private string currentUserID;

        public event CbGeneric<string> FriendConnected;
        public event CbGeneric<string> FriendOffline;

        public void SetSender(Channel2 value) { this.sender = value; }
        public void SetChannelProvider(IChannelProvider value) { this.channelProvider = value; }
        public void SetMessageTypeRoom(FriendsMessageTypeRoom value) { this.room = value; }
        public void SetCurrentUserID(string value) { this.currentUserID = value; }

        public List<string> GetAllOnlineFriends()
        {
            IPacketContract request = this.channelProvider.CloseChannel(this.currentUserID, this.room.GetAllOnlineFriends);
            IPacketContract response = this.sender.Request(request, new int?(this.room.GetAllOnlineFriends));
            return this.channelProvider.CreateChannel<List<string>>(response) ?? new List<string>();
        }

        public List<string> GetFriends(string tag)
        {
            IPacketContract request = this.channelProvider.BindChannel222<FriendsRequestContract>(this.currentUserID, this.room.GetFriends, new FriendsRequestContract(tag));
            IPacketContract response = this.sender.Request(request, new int?(this.room.GetFriends));
            return this.channelProvider.CreateChannel<List<string>>(response) ?? new List<string>();
        }

        internal void OnFriendConnected(string userID)
        {
            CbGeneric<string> h = this.FriendConnected;
            if (h != null)
            {
                h(userID);
            }
        }

        internal void OnFriendOffline(string userID)
        {
            CbGeneric<string> h = this.FriendOffline;
            if (h != null)
            {
                h(userID);
            }
        }
    }
}
