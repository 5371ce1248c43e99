using System.Net;
using ESFramework;
using ESFramework.Engine.Udp.Reliable;
using ESFramework.Server.UserManagement;
using ESPlus.Application.P2PSession;

namespace P2P.Users
{
    // Own engine type, written from its callers: the P2P requests a client sends through the
    // server: its own P2P address, the address of another user, and the UDP hole-punching help.
    internal interface IP2PUserDirectory
    {
        void UpdateP2PAddress(P2PAddress address);
        UserAddressInfo GetUserData(string userID);

        /// <summary>
        /// Invites the user to open a TCP P2P channel to this client.
        /// </summary>
        void AddUser(string userID);

        /// <summary>
        /// Invites the user to open a UDP P2P channel to this client.
        /// </summary>
        void RemoveUser(string userID);

        IPEndPoint GetLocalEndPoint();
        void UpdateFeedback(string userID, FeedbackVacancyBody body);
        void UpdateAddress(string userID, AgileIPE address, string key);
        void SetUserPort(string userID, ushort mtu);
        void UpdateAgileAddress(AgileIPE address, string key);
    }
}
