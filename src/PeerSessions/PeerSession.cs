namespace PeerSessions
{
    using PeerDirectory;
    using SOLTADEX.Communication.Basic;
    using SOLTADEX.Communication.Basic.Server.UserManagement;
    using System;
    using System.Net;
    using System.Net.Sockets;

    [Serializable]
    internal class PeerSession
    {
        // Methods
        public PeerSession()
        {
            this.Status = 0;
            this.UserID = "";
            this.Address = null;
            this.ConnectedAt = DateTime.Now;
            this.ClientType = ClientType.DotNET;
            this.Tag = null;
        }

        /// <summary>
        /// Defaults are set first and then overwritten, so Address and Tag stay null until
        /// SetAddress or SetTag is called.
        /// </summary>
        public PeerSession(string userID, IPEndPoint userInternetEPInfo, int state, ClientType type, DateTime loginTime)
        {
            this.Status = 0;
            this.UserID = "";
            this.Address = null;
            this.ConnectedAt = DateTime.Now;
            this.ClientType = ClientType.DotNET;
            this.Tag = null;
            this.UserID = userID;
            this.EndPoint = userInternetEPInfo;
            this.Status = state;
            this.ClientType = type;
            this.ConnectedAt = loginTime;
        }

        /// <summary>
        /// Returns the user id, so logs and displays show the id.
        /// </summary>
        public override string ToString()
        {
            return this.UserID;
        }

        // Properties
        public int Status { get; set; }

        public string UserID { get; set; }

        public IPEndPoint EndPoint { get; set; }

        public P2PAddress Address { get; internal set; }

        public void SetAddress(P2PAddress type)
        {
            this.Address = type;
        }

        public DateTime ConnectedAt { get; set; }

        public ClientType ClientType { get; set; }

        public object Tag { get; internal set; }

        public void SetTag(object type)
        {
            this.Tag = type;
        }
    }
}
