using System.Collections.Generic;

namespace ESFramework.Server.UserManagement
{
    // Own engine type, written from its callers: the users logged on anywhere in the cluster (on
    // a single server, the local users).
    public interface IPlatformUserManager
    {
        int UserCount { get; }
        bool IsUserOnLine(string userID);
        List<string> GetOnlineUserList();
        UserData GetUserData(string userID);

        /// <summary>
        /// Those of the given users that are online.
        /// </summary>
        List<string> SelectOnlineUserFrom(IEnumerable<string> userIDs);
    }
}
