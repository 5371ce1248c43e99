using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using ESBasic;
using ESBasic.Loggers;
using ESFramework.Server;
using ESFramework.Server.UserManagement;
using JIS3ud5HZBuQCsj430w;

namespace UserRegistry
{
    // Own engine type, written from its callers: keeps the users logged on at this server, by user
    // ID and by connection. A user whose heartbeat stops for longer than the timeout is
    // disconnected; a closed connection takes its user offline.
    internal class ServerUserManager : IUserManager
    {
        private readonly UserDirectory directory = new UserDirectory();
        private readonly Dictionary<string, DateTime> lastActive = new Dictionary<string, DateTime>();
        private readonly Dictionary<IPEndPoint, DisconnectedType> closeReasons = new Dictionary<IPEndPoint, DisconnectedType>();
        private PortListener listener;
        private IAgileLogger logger = new EmptyAgileLogger();
        private int heartbeatTimeoutInSecs = 30;
        private Timer checker;
        private int maxSessions;

        public event CbGeneric<UserData> SomeOneConnected;
        public event CbGeneric<UserData, DisconnectedType> SomeOneDisconnected;
        public event CbGeneric<string, P2PAddress> P2PAddressChanged;
        public event CbGeneric<string, object> UserTagChanged;

        public RelogonMode RelogonMode { get; set; }

        public void SetHeartbeatTimeout(int seconds) { this.heartbeatTimeoutInSecs = seconds; }
        public void SetLogger(IAgileLogger value) { this.logger = value ?? new EmptyAgileLogger(); }
        public void SetListener(PortListener value) { this.listener = value; }

        /// <summary>
        /// Same as SetListener: the listener whose connections the users log on through.
        /// </summary>
        public void RegisterPeerSession(PortListener value) { this.listener = value; }

        /// <summary>
        /// The most users this manager takes; 0 means no limit.
        /// </summary>
        public void SetMaxSessions(int count) { this.maxSessions = count; }

        public void Initialize()
        {
            if (this.listener != null)
            {
                this.listener.SomeOneDisconnected += new CbGeneric<IPEndPoint, DisconnectedType>(this.OnConnectionClosed);
                this.listener.UserRegistered += new CbGeneric<IPEndPoint, string>(this.OnUserRegistered);
            }
            if (this.heartbeatTimeoutInSecs > 0)
            {
                int period = Math.Max(1000, this.heartbeatTimeoutInSecs * 500);
                this.checker = new Timer(new TimerCallback(this.CheckHeartbeats), null, period, period);
            }
        }

        /// <summary>
        /// Registers the user on the connection. Another connection of the same user is returned
        /// in replaced (ReplaceOld) — the caller closes it; with IgnoreNew the logon is refused
        /// (false) while the old connection lives.
        /// </summary>
        public bool Logon(string userID, IPEndPoint address, out UserData replaced)
        {
            replaced = null;
            UserData user;
            lock (this.directory)
            {
                UserData old = this.directory.FindUserById(userID);
                if (old != null && !address.Equals(old.Address))
                {
                    if (this.RelogonMode == RelogonMode.IgnoreNew)
                    {
                        return false;
                    }
                    this.directory.RemoveUser(userID);
                    replaced = old;
                }
                else if (old != null)
                {
                    return true;
                }
                if (this.maxSessions > 0 && this.directory.GetUserCount() >= this.maxSessions)
                {
                    return false;
                }
                // The listener's server ID is read now: the engine sets it after Initialize.
                user = new UserData(userID, address, this.listener == null ? null : this.listener.ServerID);
                user.AddTagChanged(new CbGeneric<UserData>(this.OnTagChanged));
                this.directory.AddUser(user);
            }
            lock (this.lastActive)
            {
                this.lastActive[userID] = DateTime.Now;
            }
            if (this.listener != null)
            {
                this.listener.SetUserID(address, userID);
            }
            if (replaced != null)
            {
                this.Raise(replaced, DisconnectedType.BeingPushedOut);
            }
            CbGeneric<UserData> h = this.SomeOneConnected;
            if (h != null)
            {
                h(user);
            }
            return true;
        }

        /// <summary>
        /// A heartbeat (or any sign of life) from the user.
        /// </summary>
        public void ActivateUser(string userID)
        {
            lock (this.lastActive)
            {
                if (this.lastActive.ContainsKey(userID))
                {
                    this.lastActive[userID] = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Closes the user's connection; the user goes offline with the given cause.
        /// </summary>
        public void Disconnect(string userID, DisconnectedType cause, string reason)
        {
            IPEndPoint address = this.GetUserAddress(userID);
            if (address == null || this.listener == null)
            {
                return;
            }
            lock (this.closeReasons)
            {
                this.closeReasons[address] = cause;
            }
            this.listener.CloseConnection(address, reason);
        }

        private void OnUserRegistered(IPEndPoint address, string userID)
        {
            UserData replaced;
            if (!this.Logon(userID, address, out replaced))
            {
                this.listener.CloseConnection(address, "the user is already logged on");
            }
            else if (replaced != null)
            {
                this.listener.CloseConnection(replaced.Address, "logged on again elsewhere");
            }
        }

        private void CheckHeartbeats(object state)
        {
            List<string> expired = new List<string>();
            DateTime now = DateTime.Now;
            lock (this.lastActive)
            {
                foreach (KeyValuePair<string, DateTime> pair in this.lastActive)
                {
                    if ((now - pair.Value).TotalSeconds > this.heartbeatTimeoutInSecs)
                    {
                        expired.Add(pair.Key);
                    }
                }
            }
            foreach (string userID in expired)
            {
                this.logger.LogWithTime("No heartbeat from " + userID + " within " + this.heartbeatTimeoutInSecs + " s.");
                this.Disconnect(userID, DisconnectedType.HeartBeatTimeout, "heartbeat timeout");
            }
        }

        private void OnConnectionClosed(IPEndPoint address, DisconnectedType cause)
        {
            lock (this.closeReasons)
            {
                DisconnectedType known;
                if (this.closeReasons.TryGetValue(address, out known))
                {
                    cause = known;
                    this.closeReasons.Remove(address);
                }
            }
            UserData user;
            lock (this.directory)
            {
                user = this.directory.FindUserByEndPoint(address);
                if (user == null)
                {
                    return;
                }
                this.directory.RemoveUser(user.UserID);
            }
            this.Raise(user, cause);
        }

        private void Raise(UserData user, DisconnectedType cause)
        {
            lock (this.lastActive)
            {
                if (this.directory.FindUserById(user.UserID) == null)
                {
                    this.lastActive.Remove(user.UserID);
                }
            }
            CbGeneric<UserData, DisconnectedType> h = this.SomeOneDisconnected;
            if (h != null)
            {
                h(user, cause);
            }
        }

        private void OnTagChanged(UserData user)
        {
            CbGeneric<string, object> h = this.UserTagChanged;
            if (h != null)
            {
                h(user.UserID, user.Tag);
            }
        }

        public int UserCount
        {
            get { lock (this.directory) { return this.directory.GetUserCount(); } }
        }

        public bool IsUserOnLine(string userID)
        {
            lock (this.directory) { return this.directory.ContainsUserId(userID); }
        }

        public IPEndPoint GetUserAddress(string userID)
        {
            lock (this.directory) { return this.directory.ContainsUserId(userID) ? this.directory.GetEndPointByUserId(userID) : null; }
        }

        public UserData GetUserData(string userID)
        {
            lock (this.directory) { return this.directory.FindUserById(userID); }
        }

        public List<string> GetOnlineUserList()
        {
            lock (this.directory) { return this.directory.GetUserIds(); }
        }

        public List<UserData> GetAllUserData()
        {
            lock (this.directory) { return this.directory.GetAllUsers(); }
        }

        public void SetP2PAddress(string userID, P2PAddress address)
        {
            UserData user = this.GetUserData(userID);
            if (user == null)
            {
                return;
            }
            user.SetP2PAddress(address);
            CbGeneric<string, P2PAddress> h = this.P2PAddressChanged;
            if (h != null)
            {
                h(userID, address);
            }
        }

        public void LogonOtherServer(string userID, string serverID)
        {
            this.Disconnect(userID, DisconnectedType.BeingPushedOut, "logged on at server " + serverID);
        }
    }
}
