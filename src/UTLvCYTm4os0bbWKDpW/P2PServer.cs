// Stands in for the lost user manager of the server engine: the registry of the users logged on
// (HHBUgYw30BcMLIXyDgn.ChatClient6) with the settings the engine gives it; a user whose connection
// closes goes offline.
using System.Net;
using Closing;
using ESBasic;
using ESBasic.Loggers;
using OP1MvbPXtT8S2keIwUZ;
using PeerSessions;
using tEycRJwSWBNKmD0bpCm;

namespace UTLvCYTm4os0bbWKDpW
{
    internal class P2PServer : HHBUgYw30BcMLIXyDgn.ChatClient6
    {
        private ConnectionMode connectionMode;
        private int maxUsers;
        private IAgileLogger logger = new EmptyAgileLogger();
        private IPeerConnection engine;

        public void SetConnectionMode(ConnectionMode mode)
        {
            this.connectionMode = mode;
        }

        /// <summary>Most users at once; zero or less means no limit.</summary>
        public void SetMaxUsers(int count)
        {
            this.maxUsers = count;
        }

        public void SetLogger(IAgileLogger value)
        {
            this.logger = value ?? new EmptyAgileLogger();
        }

        public void SetEngine(IPeerConnection value)
        {
            this.engine = value;
        }

        public void Initialize()
        {
            this.logger.LogWithTime(typeof(P2PServer).Name + " " + this.connectionMode + " " + this.maxUsers);
            if (this.engine != null)
            {
                this.engine.SomeOneDisconnected += new CbGeneric<IPEndPoint, CloseReason>(this.OnConnectionClosed);
            }
        }

        /// <summary>
        /// The user whose session is on the closed connection goes offline (a user who has since
        /// logged on again elsewhere stays).
        /// </summary>
        private void OnConnectionClosed(IPEndPoint endPoint, CloseReason reason)
        {
            foreach (string userID in this.GetOnlineUserList())
            {
                PeerSession session = this.GetSession(userID);
                if (session != null && endPoint.Equals(session.EndPoint))
                {
                    this.Unregister(userID, reason);
                }
            }
        }
    }
}
