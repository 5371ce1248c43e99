using System.Collections.Generic;
using System.Net;
using Closing;
using ESBasic;
using PeerSessions;
using SOLTADEX.Communication.Basic.Server.UserManagement;

namespace HHBUgYw30BcMLIXyDgn
{
    // Own engine type, written from its callers: the multimedia server's registry of the clients
    // logged on (one peer session per user), with their P2P addresses.
    internal class ChatClient6
    {
        private readonly Dictionary<string, PeerSession> sessions = new Dictionary<string, PeerSession>();

        public event CbGeneric<PeerSession> SomeOneConnected;
        public event CbGeneric<PeerSession, CloseReason> SomeOneDisconnected;

        /// <summary>
        /// Adds the session (replacing an older one of the same user, which is reported gone).
        /// </summary>
        public void Register(PeerSession session)
        {
            PeerSession old;
            lock (this.sessions)
            {
                this.sessions.TryGetValue(session.UserID, out old);
                this.sessions[session.UserID] = session;
            }
            if (old != null && old != session)
            {
                this.RaiseDisconnected(old, CloseReason.Send);
            }
            CbGeneric<PeerSession> h = this.SomeOneConnected;
            if (h != null)
            {
                h(session);
            }
        }

        public void Unregister(string userID, CloseReason reason)
        {
            PeerSession session;
            lock (this.sessions)
            {
                if (!this.sessions.TryGetValue(userID, out session))
                {
                    return;
                }
                this.sessions.Remove(userID);
            }
            this.RaiseDisconnected(session, reason);
        }

        private void RaiseDisconnected(PeerSession session, CloseReason reason)
        {
            CbGeneric<PeerSession, CloseReason> h = this.SomeOneDisconnected;
            if (h != null)
            {
                h(session, reason);
            }
        }

        public int UserCount
        {
            get { lock (this.sessions) { return this.sessions.Count; } }
        }

        public bool IsUserOnLine(string userID)
        {
            lock (this.sessions) { return userID != null && this.sessions.ContainsKey(userID); }
        }

        public List<string> GetOnlineUserList()
        {
            lock (this.sessions) { return new List<string>(this.sessions.Keys); }
        }

        /// <summary>
        /// Null when the user is not logged on.
        /// </summary>
        public PeerSession GetSession(string userID)
        {
            lock (this.sessions)
            {
                PeerSession session;
                return userID != null && this.sessions.TryGetValue(userID, out session) ? session : null;
            }
        }

        /// <summary>
        /// The endpoint the user is connected from (null when offline).
        /// </summary>
        public IPEndPoint GetUserEndPoint(string userID)
        {
            PeerSession session = this.GetSession(userID);
            return session == null ? null : session.EndPoint;
        }

        /// <summary>
        /// Records the P2P address the user reported.
        /// </summary>
        public void ConnectPeer(string userID, P2PAddress address)
        {
            PeerSession session = this.GetSession(userID);
            if (session != null)
            {
                session.SetAddress(address);
            }
        }

        public void SetP2PAddress(string userID, P2PAddress address)
        {
            this.ConnectPeer(userID, address);
        }
    }
}
