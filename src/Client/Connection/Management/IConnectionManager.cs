namespace Client.Connection.Management
{
    using ESBasic;
    using System.Collections.Generic;
    using System.Net;

    internal interface IConnectionManager
    {
        /// <summary>
        /// Two separate parameterless events let subscribers tell being pushed out from being
        /// kicked out.
        /// </summary>
        event CbGeneric BeingPushedOut;
        event CbGeneric BeingKickedOut;
        SOLTADEX.Communication.Plus.Application.Basic.LogonResponse Logon(string p0, string p1);
        IPEndPoint GetLocalEndPoint();
        IPEndPoint GetEndPoint(string p0);
        List<string> GetOnlineUsers();
        bool IsOnline(string p0);
        int GetOnlineCount();
        int GetUserLevel(string p0);
        int GetRetryCount(string p0);
        /// <summary>
        /// Logout takes a string, while Disconnect takes no argument.
        /// </summary>
        void Logout(string p0);
        void Disconnect();
    }
}
