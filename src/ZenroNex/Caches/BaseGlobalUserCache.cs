// Stands in for the lost client-side cache of users and groups: it keeps every user and group the
// client has seen, fetches missing ones through the subclass, applies the server's pushed changes
// and raises an event for each, so the lists and chat windows can follow.
using System.Collections.Generic;
using System.Threading;
using ESBasic;

namespace ZenroNex.Caches
{
    public abstract class BaseGlobalUserCache<TUser, TGroup>
        where TUser : class, IUser
        where TGroup : class, IUnit
    {
        private readonly object locker = new object();
        private readonly Dictionary<string, TUser> users = new Dictionary<string, TUser>();
        private readonly Dictionary<string, TGroup> groups = new Dictionary<string, TGroup>();
        private readonly string currentUserID;

        public event CbGeneric<TUser> FriendInfoChanged;
        public event CbGeneric<TUser> FriendStatusChanged;
        public event CbGeneric<TUser> FriendAdded;
        public event CbGeneric<string> FriendRemoved;
        public event CbGeneric<TGroup, GroupChangedType, string> GroupChanged;
        public event CbGeneric FriendRTDataRefreshCompleted;

        protected BaseGlobalUserCache(string currentUserID)
        {
            this.currentUserID = currentUserID;
        }

        /// <summary>The user's record from the server, or null.</summary>
        protected abstract TUser DoGetUser(string userID);

        /// <summary>The group's record from the server, or null.</summary>
        protected abstract TGroup DoGetGroup(string groupID);

        /// <summary>Status and record version of each contact, from the server; null when unknown.</summary>
        protected abstract ContactRTDatas DoGetContactsRTData();

        public TUser CurrentUser
        {
            get { return this.GetUser(this.currentUserID); }
        }

        public TUser GetUser(string userID)
        {
            if (userID == null)
            {
                return null;
            }
            lock (this.locker)
            {
                TUser user;
                if (this.users.TryGetValue(userID, out user))
                {
                    return user;
                }
            }
            TUser fetched = this.DoGetUser(userID);
            if (fetched != null)
            {
                lock (this.locker)
                {
                    this.users[userID] = fetched;
                }
            }
            return fetched;
        }

        public TGroup GetGroup(string groupID)
        {
            if (groupID == null)
            {
                return null;
            }
            lock (this.locker)
            {
                TGroup group;
                if (this.groups.TryGetValue(groupID, out group))
                {
                    return group;
                }
            }
            TGroup fetched = this.DoGetGroup(groupID);
            if (fetched != null)
            {
                lock (this.locker)
                {
                    this.groups[groupID] = fetched;
                }
            }
            return fetched;
        }

        /// <summary>
        /// Stores the server's copy of a user: FriendInfoChanged for a known user, FriendAdded for a new one.
        /// </summary>
        public void AddOrUpdateUser(TUser user)
        {
            if (user == null)
            {
                return;
            }
            bool known;
            lock (this.locker)
            {
                known = this.users.ContainsKey(user.ID);
                this.users[user.ID] = user;
            }
            CbGeneric<TUser> handler = known ? this.FriendInfoChanged : this.FriendAdded;
            if (handler != null)
            {
                handler(user);
            }
        }

        public void ChangeUserStatus(string userID, UserStatus status)
        {
            TUser user;
            lock (this.locker)
            {
                if (!this.users.TryGetValue(userID, out user))
                {
                    return;
                }
            }
            if (user.UserStatus == status)
            {
                return;
            }
            user.UserStatus = status;
            if (this.FriendStatusChanged != null)
            {
                this.FriendStatusChanged(user);
            }
        }

        public void RemovedFriend(string friendID)
        {
            lock (this.locker)
            {
                this.users.Remove(friendID);
            }
            if (this.FriendRemoved != null)
            {
                this.FriendRemoved(friendID);
            }
        }

        public void OnSomeoneJoinGroup(string groupID, string userID)
        {
            this.RaiseGroupChanged(this.GetGroup(groupID), GroupChangedType.SomeoneJoin, userID);
        }

        public void OnSomeoneQuitGroup(string groupID, string userID)
        {
            this.RaiseGroupChanged(this.GetGroup(groupID), GroupChangedType.SomeoneQuit, userID);
        }

        public void OnGroupDeleted(string groupID, string operatorID)
        {
            TGroup group;
            lock (this.locker)
            {
                this.groups.TryGetValue(groupID, out group);
                this.groups.Remove(groupID);
            }
            this.RaiseGroupChanged(group, GroupChangedType.GroupDeleted, operatorID);
        }

        private void RaiseGroupChanged(TGroup group, GroupChangedType type, string userID)
        {
            if (group != null && this.GroupChanged != null)
            {
                this.GroupChanged(group, type, userID);
            }
        }

        /// <summary>
        /// On a worker thread: reads every contact's status and version from the server, reloads the
        /// users whose version moved, applies the statuses, then raises FriendRTDataRefreshCompleted.
        /// </summary>
        public void StartRefreshFriendInfo()
        {
            Thread worker = new Thread(this.RefreshFriendInfo);
            worker.IsBackground = true;
            worker.Start();
        }

        private void RefreshFriendInfo()
        {
            ContactRTDatas data = this.DoGetContactsRTData();
            if (data != null && data.UserStatusDictionary != null)
            {
                foreach (KeyValuePair<string, UserRTData> pair in data.UserStatusDictionary)
                {
                    TUser user;
                    lock (this.locker)
                    {
                        this.users.TryGetValue(pair.Key, out user);
                    }
                    if (user == null || user.Version != pair.Value.Version)
                    {
                        TUser fresh = this.DoGetUser(pair.Key);
                        if (fresh != null)
                        {
                            fresh.UserStatus = pair.Value.UserStatus;
                            this.AddOrUpdateUser(fresh);
                        }
                        continue;
                    }
                    this.ChangeUserStatus(pair.Key, pair.Value.UserStatus);
                }
            }
            if (this.FriendRTDataRefreshCompleted != null)
            {
                this.FriendRTDataRefreshCompleted();
            }
        }
    }
}
