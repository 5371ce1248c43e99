using System.Collections.Generic;

namespace Groups.Members
{
    // Own engine type, written from its callers: the multi-chat groups of the multimedia server.
    internal interface IGroupMembers
    {
        /// <summary>
        /// The members of every group the user is in.
        /// </summary>
        List<string> GetGroupMemberList(string userID);

        /// <summary>
        /// The members of the group who are online.
        /// </summary>
        List<string> GetGroupOnlineList(string groupID);
    }
}
