using Catalog;
using ChannelProvider;
using ESPlus.Application.Friends;
using FriendsClient;
using PacketContract;
using UserContract = SOLTADEX.Communication.Plus.Application.Group.UserContract;

namespace FriendsMessaging
{
    // Own engine type, written from its callers: the client's handler of the friend notices the
    // server pushes.
    internal class FriendsMessageHandler : IMessageHandler
    {
        private IChannelProvider channelProvider;
        private FriendsOutterClient friendsOutter;
        private FriendsMessageTypeRoom room;

        public void SetChannelProvider(IChannelProvider value) { this.channelProvider = value; }
        public void SetFriendsOutter(FriendsOutterClient value) { this.friendsOutter = value; }
        public void SetMessageTypeRoom(FriendsMessageTypeRoom value) { this.room = value; }

        public bool CanProcess(int messageType)
        {
            return this.room.Contains(messageType);
        }

        public IPacketContract ProcessMessage(IPacketContract message)
        {
            int messageType = message.Header.MessageType;
            if (messageType == this.room.FriendConnectedNotify)
            {
                this.friendsOutter.OnFriendConnected(this.channelProvider.CreateChannel<UserContract>(message).UserID);
            }
            else if (messageType == this.room.FriendOfflineNotify)
            {
                this.friendsOutter.OnFriendOffline(this.channelProvider.CreateChannel<UserContract>(message).UserID);
            }
            return null;
        }
    }
}
