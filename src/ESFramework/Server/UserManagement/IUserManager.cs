using System.Collections.Generic;
using System.Net;
using ESBasic;

namespace ESFramework.Server.UserManagement
{
    // Own engine type, written from its callers: the users logged on at this server.
    public interface IUserManager
    {
        event CbGeneric<UserData> SomeOneConnected;
        event CbGeneric<UserData, DisconnectedType> SomeOneDisconnected;
        event CbGeneric<string, P2PAddress> P2PAddressChanged;
        event CbGeneric<string, object> UserTagChanged;

        int UserCount { get; }
        bool IsUserOnLine(string userID);

        /// <summary>
        /// Null when the user is not logged on here.
        /// </summary>
        IPEndPoint GetUserAddress(string userID);

        UserData GetUserData(string userID);
        List<string> GetOnlineUserList();
        List<UserData> GetAllUserData();
        void SetP2PAddress(string userID, P2PAddress address);

        /// <summary>
        /// The user logged on at another server of the cluster: its connection here is closed.
        /// </summary>
        void LogonOtherServer(string userID, string serverID);
    }
}
