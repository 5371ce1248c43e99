using ESPlus.Core;

namespace ESPlus.Application.Friends
{
    // Own engine type, written from its callers: the message types of the friend list.
    public class FriendsMessageTypeRoom : MessageTypeRoomBase
    {
        public FriendsMessageTypeRoom() : base(1400)
        {
            this.GetAllOnlineFriends = 1;
            this.GetFriends = 2;
            this.FriendConnectedNotify = 3;
            this.FriendOfflineNotify = 4;
        }

        public int GetAllOnlineFriends { get; set; }
        public int GetFriends { get; set; }
        public int FriendConnectedNotify { get; set; }
        public int FriendOfflineNotify { get; set; }

        protected override int[] AnswerKeys()
        {
            return new int[] { this.GetAllOnlineFriends, this.GetFriends };
        }
    }
}
