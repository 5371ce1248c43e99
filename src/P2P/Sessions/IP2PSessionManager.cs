// Stands in for the lost interface of the P2P signalling a client sends through the server
// (P2PSessionBridge.P2PSessionController implements it).
using System.Net;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Basic.Server.UserManagement;
using SOLTADEX.Communication.Plus.Application.P2PSession;

namespace P2P.Sessions
{
    internal interface IP2PSessionManager
    {
        /// <summary>Registers this client's P2P address with the server.</summary>
        void UpdateP2PAddress(P2PAddress address);

        UserAddressInfo GetUserAddressInfo(string userName);

        /// <summary>Invites the user to open a UDP P2P channel to this client.</summary>
        void AddUser(string userName);

        /// <summary>This client's address as the server sees it.</summary>
        IPEndPoint GetLocalEndPoint();

        void UpdateUserEndPoints(string targetUserName, AgileIPEndPoint localPrivateIPE, AgileIPEndPoint localPublicIPE);
    }
}
