using SOLTADEX.Communication.Basic.Server.UserManagement;

namespace SOLTADEX.Communication.Plus.Application.P2PSession
{
    /// <summary>
    /// Used to ask for P2P logon with a P2P address.
    /// </summary>
    public class P2PLogonContract 
    {
        /// <summary>
        /// P2PAddress_0 stays null until it is set.
        /// </summary>
        public P2PLogonContract()
        {
        }

        /// <summary>
        /// Wraps the address to send with a P2P logon request.
        /// </summary>
        public P2PLogonContract(P2PAddress addr)
        {
            this.P2PAddress_0 = addr;
        }

        /// <summary>
        /// P2P address.
        /// </summary>
        public P2PAddress P2PAddress_0 { get; set; }
    }

    /// <summary>
    /// Response holding the address info of a user.
    /// </summary>
    public class ResUserDataContract : UserAddressInfo
    {
        public ResUserDataContract()
        {
        }

        public ResUserDataContract(string userID, P2PAddress address)
            : base(userID, address)
        {
        }
    }

    /// <summary>
    /// Get the user location by the ID.
    /// </summary>
    public class ReqUserDataContract 
    {
        public ReqUserDataContract()
        { 

        }

        /// <summary>
        /// FriendID names the user whose address is being looked up.
        /// </summary>
        public ReqUserDataContract(string _friendID)
        {
            this.FriendID = _friendID;
        }
       
        public string FriendID { get; set; }
    }

    /// <summary>
    /// Reply holding a public IP address as text and its TCP port.
    /// </summary>
    public class PublicIPEResponseContract 
    {
        /// <summary>
        /// IP stays null and PublicTcpPort stays 0 until they are set.
        /// </summary>
        public PublicIPEResponseContract()
        { 
        }

        public PublicIPEResponseContract(string theIP, int _publicTcpPort)
        {
            this.IP = theIP;
            this.PublicTcpPort = _publicTcpPort;
        }

        /// <summary>
        /// IP address.
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// TCP Port.
        /// </summary>
        public int PublicTcpPort { get; set; }
    }

    /// <summary>
    /// Notification of a P2P probe, holding the source and the ending IP endpoints.
    /// </summary>
    public class ReceiveP2PProbeNotifyContract
    {
        public ReceiveP2PProbeNotifyContract()
        { 
        }

        /// <summary>
        /// Both endpoints are stored without checks, so either may be null.
        /// </summary>
        public ReceiveP2PProbeNotifyContract(SOLTADEX.Communication.Basic.AgileIPEndPoint source, SOLTADEX.Communication.Basic.AgileIPEndPoint end)
        {
            this.SourceIPEndPoint = source;
            this.EndingIPEndPoint = end;
        }

        /// <summary>
        /// Source IP endpoint.
        /// </summary>
        public SOLTADEX.Communication.Basic.AgileIPEndPoint SourceIPEndPoint { get; set; }

        /// <summary>
        /// Ending IP endpoint.
        /// </summary>
        public SOLTADEX.Communication.Basic.AgileIPEndPoint EndingIPEndPoint { get; set; }
    }
}
