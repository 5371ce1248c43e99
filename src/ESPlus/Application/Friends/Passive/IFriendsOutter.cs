using System.Collections.Generic;

namespace ESPlus.Application.Friends.Passive
{
    /// <summary>
    /// Friend presence on the client: connect and offline events plus friend list lookups.
    /// </summary>
    public interface IFriendsOutter
    {
        event ESBasic.CbGeneric<string> FriendConnected;
        event ESBasic.CbGeneric<string> FriendOffline;

        List<string> GetAllOnlineFriends();

        /// <summary>
        /// Filters by tag, unlike GetAllOnlineFriends, which takes no argument.
        /// </summary>
        List<string> GetFriends(string tag);
    }
}
