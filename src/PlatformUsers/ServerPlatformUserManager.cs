using System.Collections.Generic;
using ESFramework.Server.UserManagement;

namespace PlatformUsers
{
    // Own engine type, written from its callers: the platform view of a single server: its own users.
    internal class ServerPlatformUserManager : IPlatformUserManager
    {
        private readonly IUserManager userManager;

        public ServerPlatformUserManager(IUserManager userManager)
        {
            this.userManager = userManager;
        }

        public int UserCount
        {
            get { return this.userManager.UserCount; }
        }

        public bool IsUserOnLine(string userID)
        {
            return this.userManager.IsUserOnLine(userID);
        }

        public List<string> GetOnlineUserList()
        {
            return this.userManager.GetOnlineUserList();
        }

        public UserData GetUserData(string userID)
        {
            return this.userManager.GetUserData(userID);
        }

        public List<string> SelectOnlineUserFrom(IEnumerable<string> userIDs)
        {
            List<string> online = new List<string>();
            if (userIDs == null)
            {
                return online;
            }
            foreach (string userID in userIDs)
            {
                if (this.userManager.IsUserOnLine(userID))
                {
                    online.Add(userID);
                }
            }
            return online;
        }
    }
}
