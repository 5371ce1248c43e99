using System.Collections.Generic;

namespace ESPlus.Application.Friends.Server
{
    public interface IFriendsManager
    {
        /// <summary>
        /// Server-side friend list for one owner, narrowed by a tag string.
        /// </summary>
        List<string> GetFriendsList(string ownerID, string tag);
    }
}
