using System;
using System.Collections.Generic;
using ESBasic;
using ESFramework;

namespace ESPlatform.Core
{
    // Own engine type, written from its callers: the platform's registry of application servers.
    public interface IClusterControlService
    {
        event CbGeneric<ApplicationServerInfo> ServerRegistered;
        event CbGeneric<string> ServerUnregistered;

        void RegisterServer(ApplicationServerInfo server);
        void UnregisterServer(string serverID);
        bool IsServerOnline(string serverID);
        void FreezeServer(string serverID);
        void DefreezeServer(string serverID);
        void TestCallbackServer(string serverID);
        void RemoveServer(string serverID);
        void UpdatePerformance(string serverID, float cpuUsage, float memoryUsage, int onlineUserCount);
        ApplicationServerInfo GetServer(string serverID);
        List<ApplicationServerInfo> GetAllServers();

        /// <summary>
        /// The server a new user should log on to, by the assignment policy.
        /// </summary>
        ServerConfiguration GetServerToLogon();

        DateTime GetLastAssignTime();
    }
}
