namespace GroupMembership
{
    using System;
    using System.Threading;
    using System.Collections.Generic;
    using ESBasic;
    using ESBasic.Collections;
    using ESBasic.ObjectManagement.Managers;
    using Groups;
    using Groups.Members;

    /// <summary>
    /// Keeps one sorted member array per group ID. Membership changes happen under syncLock, and
    /// the callbacks are invoked only after the lock is released.
    /// </summary>
    internal class GroupRegistry : IGroupMembers, IGroupmateNotifier
    {
        private object syncLock;
        private ObjectManager<string, SortedArray<string>> groupManager;
        private CbGeneric<string, string> pairNotifier;
        private CbGeneric<string, string> pairObserver;
        private CbGeneric<string, List<string>> groupmateOffline;

        /// <summary>
        /// Lock-free subscribe. CompareExchange stores the combined delegate only if the field
        /// still holds the value read. If another thread changed it first, the loop retries with
        /// the newer value, so no concurrent subscription is lost. The other add and remove
        /// accessors below follow the same pattern.
        /// </summary>
        public void AddPairNotifier(CbGeneric<string, string> value)
        {
            CbGeneric<string, string> _delegate = this.pairNotifier;
            CbGeneric<string, string> right;
            do
            {
                right = _delegate;
                CbGeneric<string, string> value2 = (CbGeneric<string, string>) Delegate.Combine(right, value);
                _delegate = Interlocked.CompareExchange<CbGeneric<string, string>>(ref this.pairNotifier, value2, right);
            }
            while (_delegate != right);
        }

        /// <summary>
        /// Delegate.Remove leaves the list unchanged when the handler is not subscribed, so the
        /// swap still succeeds and the loop ends.
        /// </summary>
        public void RemovePairNotifier(CbGeneric<string, string> value)
        {
            CbGeneric<string, string> _delegate = this.pairNotifier;
            CbGeneric<string, string> left;
            do
            {
                left = _delegate;
                CbGeneric<string, string> value2 = (CbGeneric<string, string>) Delegate.Remove(left, value);
                _delegate = Interlocked.CompareExchange<CbGeneric<string, string>>(ref this.pairNotifier, value2, left);
            }
            while (_delegate != left);
        }

        public void AddPairObserver(CbGeneric<string, string> value)
        {
            CbGeneric<string, string> _delegate = this.pairObserver;
            CbGeneric<string, string> right;
            do
            {
                right = _delegate;
                CbGeneric<string, string> value2 = (CbGeneric<string, string>) Delegate.Combine(right, value);
                _delegate = Interlocked.CompareExchange<CbGeneric<string, string>>(ref this.pairObserver, value2, right);
            }
            while (_delegate != right);
        }

        public void RemovePairObserver(CbGeneric<string, string> value)
        {
            CbGeneric<string, string> _delegate = this.pairObserver;
            CbGeneric<string, string> left;
            do
            {
                left = _delegate;
                CbGeneric<string, string> value2 = (CbGeneric<string, string>) Delegate.Remove(left, value);
                _delegate = Interlocked.CompareExchange<CbGeneric<string, string>>(ref this.pairObserver, value2, left);
            }
            while (_delegate != left);
        }

        public event CbGeneric<string, List<string>> GroupmateOffline
        {
            add
            {
                CbGeneric<string, List<string>> _delegate = this.groupmateOffline;
                CbGeneric<string, List<string>> right;
                do
                {
                    right = _delegate;
                    CbGeneric<string, List<string>> value2 = (CbGeneric<string, List<string>>) Delegate.Combine(right, value);
                    _delegate = Interlocked.CompareExchange<CbGeneric<string, List<string>>>(ref this.groupmateOffline, value2, right);
                }
                while (_delegate != right);
            }
            remove
            {
                CbGeneric<string, List<string>> _delegate = this.groupmateOffline;
                CbGeneric<string, List<string>> left;
                do
                {
                    left = _delegate;
                    CbGeneric<string, List<string>> value2 = (CbGeneric<string, List<string>>) Delegate.Remove(left, value);
                    _delegate = Interlocked.CompareExchange<CbGeneric<string, List<string>>>(ref this.groupmateOffline, value2, left);
                }
                while (_delegate != left);
            }
        }

        /// <summary>
        /// The first join to an unknown group creates that group's array.
        /// </summary>
        public void NotifyJoin(string groupID, string uerID)
        {
            lock (this.syncLock)
            {
                SortedArray<string> array = this.groupManager.Get(groupID);
                if (array == null)
                {
                    this.groupManager.Add(groupID, new SortedArray<string>());
                    // Reads the array back from the manager so the join goes into the stored
                    // instance.
                    array = this.groupManager.Get(groupID);
                }
                array.Add(uerID);
            }
            // Raised outside the lock so handlers can call back into this registry without
            // deadlocking on syncLock.
            if (this.pairNotifier != null)
            {
                this.pairNotifier(groupID, uerID);
            }
        }

        public void NotifyKick(string groupID, string userID)
        {
            this.groupManager.Remove(userID);
        }

        /// <summary>
        /// A leave from an unknown group returns early, and pairObserver is not raised.
        /// </summary>
        public void NotifyLeave(string groupID, string userID)
        {
            lock (this.syncLock)
            {
                SortedArray<string> array = this.groupManager.Get(groupID);
                if (array == null)
                {
                    return;
                }
                array.Remove(userID);
            }
            if (this.pairObserver != null)
            {
                this.pairObserver(groupID, userID);
            }
        }

        /// <summary>
        /// For every group containing the user, collects that group's members before removing the
        /// user. The collected list therefore still contains the user. The event is raised even
        /// when the user was in no group.
        /// </summary>
        public void RemoveGroupmate(string userID)
        {
            SortedArray<string> array = new SortedArray<string>();
            lock (this.syncLock)
            {
                foreach (SortedArray<string> array2 in this.groupManager.GetAll())
                {
                    if (!array2.Contains(userID))
                    {
                        continue;
                    }
                    // Must run before the Remove below; otherwise the user would be missing from
                    // that group's collected members.
                    array.Add(array2.GetAll());
                    array2.Remove(userID);
                }
            }
            if (this.groupmateOffline != null)
            {
                this.groupmateOffline(userID, array.GetAll());
            }
        }

        public List<string> GetGroupMemberList(string userID)
        {
            SortedArray<string> array = new SortedArray<string>();
            foreach (SortedArray<string> array2 in this.groupManager.GetAll())
            {
                if (array2.Contains(userID))
                {
                    array.Add(array2.GetAll());
                }
            }
            return array.GetAll();
        }

        /// <summary>
        /// Returns null, not an empty list, for an unknown group ID.
        /// </summary>
        public List<string> GetGroupOnlineList(string groupID)
        {
            List<string> allReadonly;
            SortedArray<string> array = this.groupManager.Get(groupID);
            if (array == null)
            {
                allReadonly = null;
            }
            else
            {
                allReadonly = array.GetAllReadonly();
            }
            return allReadonly;
        }

        public GroupRegistry()
        {
            this.syncLock = new object();
            this.groupManager = new ObjectManager<string, SortedArray<string>>();
        }
    }
}
namespace UserAuthentication2
{
    using System;
    using ESBasic.Loggers;
    using SOLTADEX.Server;
    using Security.Auth;

    internal class UserAuthenticator : IUserVerifier2
    {
        private IUserVerifier userVerifier;
        private IAgileLogger logger;

        public void Initialize(IUserVerifier verifier, HHBUgYw30BcMLIXyDgn.ChatClient6 client, IAgileLogger agileLogger)
        {
            // A null verifier falls back to DefaultUserVerifier, so VerifyUser never has to check
            // it for null.
            this.userVerifier = verifier ?? new DefaultUserVerifier();
            this.logger = agileLogger;
        }

        /// <summary>
        /// The checks run in order: ID prefix, then credentials, then the dash rule. IDs with the
        /// second prefix must split on '-' into exactly two parts. For example, "x-y" passes and
        /// "x-y-z" fails. Any exception, including a null userID reaching StartsWith, is logged and
        /// reported as a failed login.
        /// </summary>
        public bool VerifyUser(string userID, string loginID, string password, out string error)
        {
            bool m;
            try
            {
                error = null;
                if (!userID.StartsWith(Resources3.StringTable.GetString(182650)))
                {
                    error = Resources3.StringTable.GetString(208352);
                    m = false;
                }
                else if (!this.userVerifier.VerifyUser(loginID, password))
                {
                    error = Resources3.StringTable.GetString(208392);
                    m = false;
                }
                else if (userID.StartsWith(Resources3.StringTable.GetString(208452)) && userID.Split(new char[] { '-' }).Length != 2)
                {
                    error = Resources3.StringTable.GetString(208352);
                    m = false;
                }
                else
                {
                    m = true;
                }
            }
            catch (Exception exception)
            {
                this.logger.Log(exception, Resources3.StringTable.GetString(208466), ErrorLevel.High);
                error = Resources3.StringTable.GetString(208540);
                m = false;
            }
            return m;
        }
    }
}
