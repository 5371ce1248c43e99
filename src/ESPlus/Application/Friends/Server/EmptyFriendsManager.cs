using System.Collections.Generic;
using ESBasic.Helpers;
using ESFramework.Server.UserManagement;

namespace ESPlus.Application.Friends.Server
{
    //空好友管理器
    public class EmptyFriendsManager : IFriendsManager
    {
        #region IFriendsManager 成员

        /// <summary>
        /// Returns a new empty list on every call.
        /// </summary>
        public List<string> GetFriendsList(string userID, string tag)
        {
            return new List<string>();
        }
        #endregion
    }

    //默认好友管理器
    public class DefaultFriendsManager : IFriendsManager
    {
        private IUserManager myUserManager ;
        public IUserManager UserManager
        {
            set { myUserManager = value; }
        }

        public DefaultFriendsManager()
        {
        }

        /// <summary>
        /// With the parameterless constructor, UserManager must be set before GetFriendsList runs,
        /// or the call fails on a null manager.
        /// </summary>
        public DefaultFriendsManager(IUserManager mgr)
        {
            myUserManager = mgr;
        }
        #region IFriendsManager 成员

        public List<string> GetFriendsList(string userID, string tag)
        {
            List<string> result = this.myUserManager.GetOnlineUserList();
            // Remove drops only the first match and does nothing if userID is not online.
            result.Remove(userID);//排除自己
            
            return result;
        }

        #endregion
    }
}
