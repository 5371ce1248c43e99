using System.Collections.Generic;
using SOLTADEX.Communication.Basic.Server.UserManagement;

namespace UserPresence
{
    /// <summary>
    /// Held as object and cast on every use; it must be a ChatClient6, set via constructor or
    /// Manager, before any member is called.
    /// </summary>
    internal class UserListProxy : NES1BfUyCM84TPxKS3r.IMemberSink
    {
        private object manager;

        public UserListProxy()
        {
        }

        public UserListProxy(HHBUgYw30BcMLIXyDgn.ChatClient6 client)
        {
            manager = client;
        }

        public HHBUgYw30BcMLIXyDgn.ChatClient6 Manager
        {
            set { manager = value; }
        }

        public int UserCount
        {
            get { return ((HHBUgYw30BcMLIXyDgn.ChatClient6)manager).UserCount; }
        }

        public bool IsUserOnLine(string userId)
        {
            return ((HHBUgYw30BcMLIXyDgn.ChatClient6)manager).IsUserOnLine(userId);
        }

        public PeerSessions.PeerSession GetSession(string userId)
        {
            return ((HHBUgYw30BcMLIXyDgn.ChatClient6)manager).GetSession(userId);
        }

        public List<string> GetOnlineUserList()
        {
            return ((HHBUgYw30BcMLIXyDgn.ChatClient6)manager).GetOnlineUserList();
        }

        public void ConnectPeer(string userId, P2PAddress address)
        {
            ((HHBUgYw30BcMLIXyDgn.ChatClient6)manager).ConnectPeer(userId, address);
        }

        /// <summary>
        /// A null input yields an empty list; the input's order and duplicates are kept.
        /// </summary>
        public List<string> FilterOnline(IEnumerable<string> userIds)
        {
            List<string> list = new List<string>();
            if (userIds == null)
            {
                return list;
            }
            foreach (string userId in userIds)
            {
                if (((HHBUgYw30BcMLIXyDgn.ChatClient6)manager).IsUserOnLine(userId))
                {
                    list.Add(userId);
                }
            }
            return list;
        }

        /// <summary>
        /// Attaches tag to the user's session rather than transmitting it; a user without a session
        /// is skipped silently.
        /// </summary>
        public void SendMessage(string userId, object tag)
        {
            PeerSessions.PeerSession session = ((HHBUgYw30BcMLIXyDgn.ChatClient6)manager).GetSession(userId);
            if (session != null)
            {
                session.Tag = tag;
            }
        }

        /// <summary>
        /// Returns null both for a missing session and for a session whose tag was never set.
        /// </summary>
        public object GetSessionData(string userId)
        {
            PeerSessions.PeerSession session = ((HHBUgYw30BcMLIXyDgn.ChatClient6)manager).GetSession(userId);
            if (session != null)
            {
                return session.Tag;
            }
            return null;
        }
    }
}
