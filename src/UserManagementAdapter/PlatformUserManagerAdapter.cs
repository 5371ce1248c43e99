namespace UserManagementAdapter
{
    using ESFramework.Server.UserManagement;
    using System.Collections.Generic;
	using System.Runtime.CompilerServices;

    /// <summary>
    /// Merges two registries. The common manager is asked first and the platform manager only as a
    /// fallback, except for the count and the full list.
    /// </summary>
    class PlatformUserManagerAdapter : IPlatformUserManager
    {
        private object platformUserManager;
        private object commonUserManager;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlatformUserManagerAdapter(IPlatformUserManager userManager, IUserManager commonUserManager)
        {
            this.platformUserManager = userManager;
            this.commonUserManager = commonUserManager;
        }

        /// <summary>
        /// Counts only the platform manager, so users known only to the common manager are not
        /// included.
        /// </summary>
        public int UserCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((IPlatformUserManager)this.platformUserManager).UserCount;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsUserOnLine(string uid)
        {
            var flag = ((ESFramework.Server.UserManagement.IUserManager)this.commonUserManager).IsUserOnLine(uid);
            if (!flag)
            {
                // Platform failures are swallowed here and read as offline, so this check never
                // throws because of the platform manager.
                try
                {
                    flag = ((IPlatformUserManager)this.platformUserManager).IsUserOnLine(uid);
                }
                catch
                {
                }
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetOnlineUserList()
        {
            // Comes only from the platform manager, the same as UserCount.
            List<string> userList = ((IPlatformUserManager)this.platformUserManager).GetOnlineUserList();
            return userList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserData GetUserData(string uid)
        {
            UserData userHashValue;
            UserData userDataFromProvider;
            // Falls back to the platform manager only when the common manager returns null. The
            // result is null when neither knows the uid.
            if ((userDataFromProvider = ((ESFramework.Server.UserManagement.IUserManager)this.commonUserManager).GetUserData(uid)) == null)
            {
                userDataFromProvider = ((IPlatformUserManager)this.platformUserManager).GetUserData(uid);
            }
            userHashValue = userDataFromProvider;
            return userHashValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> SelectOnlineUserFrom(IEnumerable<string> uidList)
        {
            List<string> userList = new List<string>();
            // Keeps input order and duplicates. Unlike IsUserOnLine, a platform exception here is
            // not caught and aborts the whole selection.
            foreach (string uid in uidList)
            {
                var flag = ((ESFramework.Server.UserManagement.IUserManager)this.commonUserManager).IsUserOnLine(uid);
                if (!flag)
                {
                    flag = ((IPlatformUserManager)this.platformUserManager).IsUserOnLine(uid);
                }
                if (flag)
                {
                    userList.Add(uid);
                }
            }
            return userList;
        }
    }
}
