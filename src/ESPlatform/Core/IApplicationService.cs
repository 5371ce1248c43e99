using System.Collections.Generic;
using ESFramework.Server.UserManagement;

namespace ESPlatform.Core
{
    // Own engine type, written from its callers: the platform's service the application servers
    // call (over .NET Remoting): registering servers and their users.
    public interface IApplicationService : IPlatformUserManager
    {
        void RegisterServer(ApplicationServerInfo server);
        void UnregisterServer(string serverID);
        bool IsServerOnline(string serverID);
        AcmsBaseInfo GetAcmsBaseInfo();
        void RegisterUser(UserData user);
        void RegisterUser(List<UserData> users);
        void UnregisterUser(string userID);
        void SetUserTag(string userID, object tag);
        void SetP2PAddress(string userID, P2PAddress address);
        List<UserData> GetAllUserData();
        int GetOnlineUserCount();
    }
}
