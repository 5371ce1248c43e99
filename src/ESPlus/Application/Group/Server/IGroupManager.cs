using System.Collections.Generic;

namespace ESPlus.Application.Group.Server
{
    /// <summary>
    /// GetGroupmates is keyed by user, GetGroupMembers by group; both return string lists.
    /// </summary>
    public interface IGroupManager
    {
        List<string> GetGroupmates(string userID);
        List<string> GetGroupMembers(string groupID);
    }
}
