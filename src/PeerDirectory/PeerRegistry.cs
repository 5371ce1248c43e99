namespace PeerDirectory
{
    using PeerSessions;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Two maps kept in step under syncRoot: user id to session, and that session's endpoint back
    /// to its id. Every reverse entry must point to an id present in the forward map.
    /// </summary>
    internal sealed class PeerRegistry
    {
        // Fields
        private object syncRoot;
        private IDictionary<string, PeerSession> _UserDic;
        private IDictionary<IPEndPoint, string> _InetEPInfoDic;

        // Methods
        public PeerRegistry()
        {
            this.syncRoot = new object();
            this._UserDic = new Dictionary<string, PeerSession>();
            this._InetEPInfoDic = new Dictionary<IPEndPoint, string>();
        }

        /// <summary>
        /// Both the user id and the endpoint must be non-null and not yet registered.
        /// Dictionary.Add throws on a duplicate or null key.
        /// </summary>
        public void AddSession(PeerSession user)
        {
            lock (this.syncRoot)
            {
                this._UserDic.Add(user.UserID, user);
                this._InetEPInfoDic.Add(user.EndPoint, user.UserID);
            }
        }

        /// <summary>
        /// Unknown ids are ignored. The reverse entry is found through the session's current
        /// EndPoint, so that property must not change while the session is registered.
        /// </summary>
        public void RemoveSession(string userID)
        {
            lock (this.syncRoot)
            {
                PeerSession user = null;
                if (this._UserDic.ContainsKey(userID))
                {
                    user = this._UserDic[userID];
                }
                if (user != null)
                {
                    this._UserDic.Remove(userID);
                    this._InetEPInfoDic.Remove(user.EndPoint);
                }
            }
        }

        /// <summary>
        /// Returns null when the endpoint is not registered.
        /// </summary>
        public string FindUserId(IPEndPoint userInternetEPInfo)
        {
            string str;
            lock (this.syncRoot)
            {
                if (this._InetEPInfoDic.ContainsKey(userInternetEPInfo))
                {
                    str = this._InetEPInfoDic[userInternetEPInfo];
                }
                else
                {
                    str = null;
                }
            }
            return str;
        }

        public PeerSession FindSession(string userID)
        {
            PeerSession asu;
            lock (this.syncRoot)
            {
                if (this._UserDic.ContainsKey(userID))
                {
                    asu = this._UserDic[userID];
                }
                else
                {
                    asu = null;
                }
            }
            return asu;
        }

        /// <summary>
        /// Relies on the maps being in step, because the second lookup has no presence check.
        /// </summary>
        public PeerSession FindSessionByEndPoint(IPEndPoint iep)
        {
            PeerSession asu;
            lock (this.syncRoot)
            {
                if (this._InetEPInfoDic.ContainsKey(iep))
                {
                    asu = this._UserDic[this._InetEPInfoDic[iep]];
                }
                else
                {
                    asu = null;
                }
            }
            return asu;
        }

        public bool ContainsUserId(string userID)
        {
            lock (this.syncRoot)
            {
                return this._UserDic.ContainsKey(userID);
            }
        }

        public bool ContainsEndPoint(IPEndPoint iep)
        {
            lock (this.syncRoot)
            {
                return this._InetEPInfoDic.ContainsKey(iep);
            }
        }

        public IPEndPoint FindEndPoint(string userID)
        {
            IPEndPoint point;
            lock (this.syncRoot)
            {
                if (this._UserDic.ContainsKey(userID))
                {
                    point = this._UserDic[userID].EndPoint;
                }
                else
                {
                    point = null;
                }
            }
            return point;
        }

        public void ClearAll()
        {
            lock (this.syncRoot)
            {
                this._UserDic.Clear();
                this._InetEPInfoDic.Clear();
            }
        }

        /// <summary>
        /// Returns a copy, so callers can enumerate it while sessions are added or removed.
        /// </summary>
        public List<string> GetUserIds()
        {
            List<string> list;
            lock (this.syncRoot)
            {
                list = new List<string>(this._UserDic.Keys);
            }
            return list;
        }

        // Properties
        public int Count
        {
            get
            {
                return this._UserDic.Count;
            }
        }
    }
}
