// Stands in for the lost friend-notice handler of the multimedia client engine (the renamed twin
// of FriendsMessaging.FriendsMessageHandler, on the SOLTADEX message stack): it passes the
// server's friend-offline notices to Friends.FriendsManager.
using ChannelModels;
using Messaging14;
using PacketFactories;
using SOLTADEX.Communication.Plus.Application.Friends;

namespace Friends
{
    internal class FriendsMessageHandler : MessageRouting.IMessageProcessor
    {
        private IPacketFactory packetFactory;
        private FriendsManager friendsManager;
        private FriendsMessageTypeRoom room;

        public void SetPacketFactory(IPacketFactory value) { this.packetFactory = value; }
        public void SetFriendsManager(FriendsManager value) { this.friendsManager = value; }
        public void SetMessageTypeRoom(FriendsMessageTypeRoom value) { this.room = value; }

        public bool CanProcess(int messageType)
        {
            return this.room.Contains(messageType);
        }

        public IPacket ProcessMessage(IPacket packet)
        {
            // Only the offline notice has a listener (ChatClient6); the online notice is dropped.
            if (packet.Header.MessageType == this.room.FriendOfflineNotify)
            {
                this.friendsManager.OnFriendOffline(this.packetFactory.Create<FriendNotifyContract>(packet).FriendUserID);
            }
            return null;
        }
    }
}
