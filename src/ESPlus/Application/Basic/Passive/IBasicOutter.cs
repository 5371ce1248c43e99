using System.Collections.Generic;
using System.Net;
using ESBasic;

namespace ESPlus.Application.Basic.Passive
{
    // Own engine type, written from its callers: the client's basic requests to the server.
    public interface IBasicOutter
    {
        /// <summary>
        /// Raised when another client (or the server) kicked this user out.
        /// </summary>
        event CbGeneric BeingKickedOut;

        /// <summary>
        /// Raised when the same user logged on elsewhere and this connection was replaced.
        /// </summary>
        event CbGeneric BeingPushedOut;

        int Ping();
        int PingByServer(string toUser);
        int PingByP2PChannel(string userNo);
        IPEndPoint GetMyIPE();
        IPEndPoint QueryUserIpe(string userNo);
        List<string> GetAllOnlineUsers();
        bool IsUserOnline(string userNo);
        Dictionary<string, bool> IsUserOnline(List<string> userList);
        LogonFullResponse Logon(string systemToken, string password);
        void SendHeartBeatMessage();
        void KickOut(string targetUser);
    }
}
