using System;
using System.Collections.Generic;
using System.Net.Sockets;
using ESBasic;
using ESBasic.Emit.DynamicProxy;
using ESBasic.Loggers;
using ESBasic.ObjectManagement.Managers;
using ESBasic.Threading.Engines;
using ESFramework;
using ESPlatform.Core;
using ESPlatform.Platform;

namespace ClusterControl
{
    internal class ClusterControlService : BaseCycleEngine, IEngineActor, IClusterControlService
    {
        protected ObjectManager<string, ESPlatform.Core.ApplicationServerInfo> servers;
        private object assignedServer;
        private long pollIndex = -1;
        private AgileCycleEngine callbackDetectEngine;
        protected IAgileLogger logger;
        private ServerAssignedPolicy assignedPolicy = ServerAssignedPolicy.Poll;
        private DateTime lastAssignTime;

        public event CbGeneric<ApplicationServerInfo> ServerRegistered;

        public event CbGeneric<string> ServerUnregistered;

        /// <summary>
        /// Starts two engines: the callback engine runs EngineAction every engineSpanInSecs, and
        /// this engine runs DoDetect. With detectSpanInMinutes of zero or less, DoDetect never runs
        /// and server states change only by freeze and unfreeze.
        /// </summary>
        public ClusterControlService(ServerAssignedPolicy policy, IAgileLogger agileLogger, int engineSpanInSecs, int detectSpanInMinutes)
        {
            InitializeResources();
            servers = new ObjectManager<string, ESPlatform.Core.ApplicationServerInfo>();
            lastAssignTime = GetNow();
            assignedPolicy = policy;
            logger = agileLogger;
            callbackDetectEngine = new AgileCycleEngine(this);
            SetDetectSpan(callbackDetectEngine, engineSpanInSecs);
            StartEngine(callbackDetectEngine);
            if (detectSpanInMinutes <= 0)
            {
                return;
            }
            SetDetectSpanSeconds(this, detectSpanInMinutes * 60);
            StartCycleEngine(this);
        }

        public IClusterControlService CreateProxy()
        {
            // Calls through the proxy have their exceptions handled by an ExceptionInterceptor
            // built with this logger.
            IClusterControlService result = DynamicProxyFactory.CreateEfficientAopProxy<IClusterControlService>(this, new ExceptionInterceptor(logger));
            return result;
        }

        public DateTime GetLastAssignTime()
        {
            return lastAssignTime;
        }

        /// <summary>
        /// Runs on the callback engine and also directly after unregister, freeze and unfreeze, so
        /// the cached assignment reflects those changes at once. Exceptions are logged and true is
        /// still returned.
        /// </summary>
        public bool EngineAction()
        {
            try
            {
                // The timestamp moves at the start of every pass, even one that then fails.
                lastAssignTime = GetNow();
                List<ApplicationServerInfo> allReadonly = servers.GetAllReadonly();
                if (GetCount(allReadonly) == 0)
                {
                    // With no servers there is nothing to choose from, so a stale assignment is
                    // dropped.
                    assignedServer = null;
                    return true;
                }
                foreach (ESPlatform.Core.ApplicationServerInfo current in allReadonly)
                {
                    // The callback result only sets the callback flag. Selection below looks at
                    // State alone, which DoDetect and freezing set.
                    bool flag = TestCallback(current);
                    MarkOnline(current, flag);
                }
                ESPlatform.Core.ApplicationServerInfo applicationServerInfo = null;
                if (assignedPolicy == ServerAssignedPolicy.Poll)
                {
                    // Tries at most Count servers. If none is Normal, the assignment becomes null.
                    for (int i = 0; i < GetCount(allReadonly); i++)
                    {
                        // pollIndex starts at -1, so the first pass checks index 0. With 3 servers
                        // and pollIndex moving from 4 to 5, index 5 % 3 = 2 is checked.
                        System.Threading.Interlocked.Increment(ref pollIndex);
                        int num = (int)(pollIndex % (long)GetCount(allReadonly));
                        if (GetState(allReadonly[num]) == ApplicationServerState.Normal)
                        {
                            applicationServerInfo = allReadonly[num];
                            break;
                        }
                    }
                }
                else if (assignedPolicy == ServerAssignedPolicy.MinCpuUsage)
                {
                    // Strict less-than keeps the earliest server in list order on a tie.
                    for (int j = 0; j < GetCount(allReadonly); j++)
                    {
                        if (applicationServerInfo == null)
                        {
                            if (GetState(allReadonly[j]) == ApplicationServerState.Normal)
                            {
                                applicationServerInfo = allReadonly[j];
                            }
                        }
                        else if (GetState(allReadonly[j]) == ApplicationServerState.Normal && GetAverageCpuUsage(allReadonly[j]) < GetAverageCpuUsage(applicationServerInfo))
                        {
                            applicationServerInfo = allReadonly[j];
                        }
                    }
                }
                else
                {
                    // This branch serves any policy other than Poll and MinCpuUsage, picking the
                    // fewest online users. Ties keep the earliest server.
                    for (int k = 0; k < GetCount(allReadonly); k++)
                    {
                        if (applicationServerInfo == null)
                        {
                            if (GetState(allReadonly[k]) == ApplicationServerState.Normal)
                            {
                                applicationServerInfo = allReadonly[k];
                            }
                        }
                        else if (GetState(allReadonly[k]) == ApplicationServerState.Normal && GetOnlineUserCount(allReadonly[k]) < GetOnlineUserCount(applicationServerInfo))
                        {
                            applicationServerInfo = allReadonly[k];
                        }
                    }
                }
                assignedServer = applicationServerInfo;
            }
            catch (Exception e)
            {
                LogError(logger, e, Resources3.StringTable.GetString(217384), ErrorLevel.Standard);
            }
            return true;
        }

        private bool TestCallback(ESPlatform.Core.ApplicationServerInfo server)
        {
            try
            {
                InvokeCallbackTest(GetCallbackService(server));
                return true;
            }
            catch (Exception e)
            {
                LogError(logger, e, Resources3.StringTable.GetString(217504), ErrorLevel.Standard);
                return false;
            }
        }

        /// <summary>
        /// Returns the assignment cached by the last EngineAction pass, not a fresh choice. It
        /// returns null whenever the registry is empty, even if an assignment is still cached.
        /// </summary>
        public ServerConfiguration GetServerToLogon()
        {
            ServerConfiguration result;
            if (GetServerCount(servers) == 0)
            {
                result = null;
            }
            else
            {
                // The cast from object only succeeds because ApplicationServerInfo derives from
                // ServerConfiguration.
                result = (ServerConfiguration)assignedServer;
            }
            return result;
        }

        /// <summary>
        /// Does not run EngineAction, so a new server cannot be assigned before the next engine
        /// pass.
        /// </summary>
        public void RegisterServer(ESPlatform.Core.ApplicationServerInfo server)
        {
            servers.Add((string)GetServerId(server), server);
            if (ServerRegistered != null)
            {
                ServerRegistered(server);
            }
        }

        public virtual void UnregisterServer(string serverId)
        {
            servers.Remove(serverId);
            EngineAction();
            if (ServerUnregistered != null)
            {
                ServerUnregistered(serverId);
            }
        }

        /// <summary>
        /// Only checks that the id is registered. It does not reflect reachability or the callback
        /// result.
        /// </summary>
        public bool IsServerOnline(string serverId)
        {
            return servers.Contains(serverId);
        }

        public void FreezeServer(string serverId)
        {
            ESPlatform.Core.ApplicationServerInfo applicationServerInfo = servers.Get(serverId);
            if (applicationServerInfo != null)
            {
                SetServerState(applicationServerInfo, ApplicationServerState.Frozen);
                EngineAction();
            }
        }

        /// <summary>
        /// Only a Frozen server goes back to Normal. Unavailable servers are left for DoDetect.
        /// </summary>
        public void DefreezeServer(string serverId)
        {
            ESPlatform.Core.ApplicationServerInfo applicationServerInfo = servers.Get(serverId);
            if (applicationServerInfo != null)
            {
                if (GetState(applicationServerInfo) == ApplicationServerState.Frozen)
                {
                    SetServerState(applicationServerInfo, ApplicationServerState.Normal);
                    EngineAction();
                }
            }
        }

        /// <summary>
        /// Unlike TestCallback, an unknown id throws and callback failures reach the caller.
        /// </summary>
        public void TestCallbackServer(string serverId)
        {
            ESPlatform.Core.ApplicationServerInfo applicationServerInfo = servers.Get(serverId);
            if (applicationServerInfo == null)
            {
                throw new Exception(Resources3.StringTable.GetString(217628));
            }
            InvokeCallbackTest(GetCallbackService(applicationServerInfo));
        }

        /// <summary>
        /// Goes through the virtual UnregisterServer, so overrides apply here too.
        /// </summary>
        public void RemoveServer(string serverId)
        {
            CallUnregisterServer(this, serverId);
        }

        public void UpdatePerformance(string serverId, float cpuUsage, float memoryUsage, int onlineUserCount)
        {
            ESPlatform.Core.ApplicationServerInfo applicationServerInfo = servers.Get(serverId);
            if (applicationServerInfo != null)
            {
                SetCpuUsage(GetPerformance(applicationServerInfo), cpuUsage);
                SetMemoryUsage(GetPerformance(applicationServerInfo), memoryUsage);
                SetLastUpdateTime(GetPerformance(applicationServerInfo), GetNow());
                // Moving average weighting the new sample by 1/5. For example, average 50 and
                // sample 100 give (200 + 100) / 5 = 60.
                SetAverageCpuUsage(applicationServerInfo, (GetAverageCpuUsage(applicationServerInfo) * 4f + cpuUsage) / 5f);
                SetOnlineUserCount(applicationServerInfo, onlineUserCount);
            }
        }

        public ESPlatform.Core.ApplicationServerInfo GetServer(string serverId)
        {
            return servers.Get(serverId);
        }

        public List<ESPlatform.Core.ApplicationServerInfo> GetAllServers()
        {
            return servers.GetAllReadonly();
        }

        /// <summary>
        /// Runs every detectSpanInMinutes * 60 seconds. Frozen servers are skipped so a reachable
        /// server stays frozen until DefreezeServer.
        /// </summary>
        protected override bool DoDetect()
        {
            try
            {
                List<ESPlatform.Core.ApplicationServerInfo> allReadonly = servers.GetAllReadonly();
                foreach (ESPlatform.Core.ApplicationServerInfo current in allReadonly)
                {
                    if (!(GetState(current) == ApplicationServerState.Frozen))
                    {
                        SetServerState(current, CanConnect(current) ? ApplicationServerState.Normal : ApplicationServerState.Unavailable);
                    }
                }
            }
            catch (Exception e)
            {
                LogError(logger, e, Resources3.StringTable.GetString(217686), ErrorLevel.Standard);
            }
            return true;
        }

        /// <summary>
        /// Any failure to open a TCP connection to the server's IP and port counts as unreachable.
        /// </summary>
        private bool CanConnect(ESPlatform.Core.ApplicationServerInfo server)
        {
            try
            {
                TcpClient tcpClient = new TcpClient();
                ConnectTcp(tcpClient, GetIp(server), GetPort(server));
                CloseTcp(tcpClient);
                return true;
            }
            catch
            {
                return false;
            }
        }

        static ClusterControlService()
        {
            InitializeResources();
            InitializeConfiguration();
        }

        internal static void InitializeResources()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static void SetDetectSpan(object a, int b)
        {
            ((BaseCycleEngine)a).DetectSpanInSecs = b;
        }

        internal static void StartEngine(object a)
        {
            ((BaseCycleEngine)a).Start();
        }

        internal static void SetDetectSpanSeconds(object a, int b)
        {
            ((BaseCycleEngine)a).DetectSpanInSecs = b;
        }

        internal static void StartCycleEngine(object a)
        {
            ((BaseCycleEngine)a).Start();
        }

        internal static int GetCount(object a)
        {
            return ((List<ESPlatform.Core.ApplicationServerInfo>)a).Count;
        }

        internal static void MarkOnline(object a, bool b)
        {
            ((ESPlatform.Core.ApplicationServerInfo)a).SetCallbackSucceed(b);
        }

        internal static ApplicationServerState GetState(object a)
        {
            return ((ESPlatform.Core.ApplicationServerInfo)a).State;
        }

        internal static float GetAverageCpuUsage(object a)
        {
            return ((ESPlatform.Core.ApplicationServerInfo)a).AverageCpuUsage;
        }

        internal static int GetOnlineUserCount(object a)
        {
            return ((ESPlatform.Core.ApplicationServerInfo)a).OnlineUserCount;
        }

        internal static void LogError(object a, object b, object c, ErrorLevel d)
        {
            ((IAgileLogger)a).Log((Exception)b, (string)c, d);
        }

        internal static object GetCallbackService(object a)
        {
            return ((ESPlatform.Core.ApplicationServerInfo)a).GetCallbackService();
        }

        internal static object InvokeCallbackTest(object a)
        {
            return ((IApplicationCallbackService)a).Test();
        }

        internal static int GetServerCount(object a)
        {
            return ((ObjectManager<string, ESPlatform.Core.ApplicationServerInfo>)a).Count;
        }

        internal static object GetServerId(object a)
        {
            return ((ServerConfiguration)a).ServerID;
        }

        internal static void SetServerState(object a, ApplicationServerState b)
        {
            ((ESPlatform.Core.ApplicationServerInfo)a).SetState(b);
        }

        internal static void CallUnregisterServer(object a, object b)
        {
            ((ClusterControlService)a).UnregisterServer((string)b);
        }

        internal static object GetPerformance(object a)
        {
            return ((ESPlatform.Core.ApplicationServerInfo)a).GetPerformance();
        }

        internal static void SetCpuUsage(object a, float value)
        {
            ((ESPlatform.Performance)a).CpuUsage = value;
        }

        internal static void SetMemoryUsage(object a, float value)
        {
            ((ESPlatform.Performance)a).MemoryUsage = value;
        }

        internal static void SetLastUpdateTime(object a, DateTime value)
        {
            ((ESPlatform.Performance)a).LastUpdateTime = value;
        }

        internal static void SetAverageCpuUsage(object a, float value)
        {
            ((ESPlatform.Core.ApplicationServerInfo)a).AverageCpuUsage = value;
        }

        internal static void SetOnlineUserCount(object a, int value)
        {
            ((ESPlatform.Core.ApplicationServerInfo)a).OnlineUserCount = value;
        }

        internal static object GetIp(object a)
        {
            return ((ServerConfiguration)a).IP;
        }

        internal static int GetPort(object a)
        {
            return ((ServerConfiguration)a).Port;
        }

        internal static void ConnectTcp(object a, object b, int c)
        {
            ((TcpClient)a).Connect((string)b, c);
        }

        internal static void CloseTcp(object a)
        {
            ((TcpClient)a).Close();
        }

        internal static void InitializeConfiguration()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
