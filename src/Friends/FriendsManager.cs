// Stands in for the lost friend part of the multimedia client engine (Client.Session.ChatClient6;
// the renamed twin of the rapid engine's FriendsClient.FriendsOutterClient): it raises the
// friend-offline notice that Friends.FriendsMessageHandler passes in.
using ESBasic;
using Luq9Hp9P2JOwreQ0yvp;
using PacketFactories;
using SOLTADEX.Communication.Plus.Application.Friends;

namespace Friends
{
    internal class FriendsManager : IFriendsManager
    {
        private IChannel channel;
        private IPacketFactory packetFactory;
        private FriendsMessageTypeRoom room;
        private string currentUserID;

        public event CbGeneric<string> FriendOffline;

        public void SetChannel(IChannel value) { this.channel = value; }
        public void SetPacketFactory(IPacketFactory value) { this.packetFactory = value; }
        public void SetMessageTypeRoom(FriendsMessageTypeRoom value) { this.room = value; }

        public void Initialize(string userID)
        {
            this.currentUserID = userID;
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
