using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ESBasic.Loggers;
using ESBasic.ObjectManagement.Managers;
using ESBasic.Emit.DynamicProxy;
using ESPlatform.Core;
using ESFramework;
using ESBasic;
using ESFramework.Server.UserManagement;
using ESFramework.Server;
using ESPlus.Serialization;
using ESPlus.Application.CustomizeInfo.Server;
using ESPlus.Application.Basic.Server;
using System.Net;

namespace App.ClusterServer
{
    /// <summary>
    /// Coordinator of the cluster. It maps each online user ID to its UserData, and the UserData
    /// holds the ID of the application server that user is on. Messages, queries, kick-outs and tag
    /// changes are routed through that server's callback service.
    /// </summary>
    internal class ClusterServerHost : MarshalByRefObject, ESPlus.Application.CustomizeInfo.ICustomizeHandler, IPlatformUserManager, IApplicationService, IPlatformCustomizeService
    {
        private object clusterControlService;
        protected object logger = new EmptyAgileLogger();
        private ObjectManager<string, UserData> userDataManager = new ObjectManager<string, UserData>();
        private CbGeneric<UserData> userRegistered;
        private CbGeneric<UserData> userUnregistered;
        private CbGeneric<string, string, int> informationReceived;
        /// <summary>
        /// Created here and initialized in the constructor. The message handlers check
        /// IsInitialized before using it.
        /// </summary>
        private object serverEngine = new ServerHost.RapidServerEngine();

        public void AddUserRegistered(CbGeneric<UserData> handler)
        {
            this.userRegistered += handler;
        }

        public void RemoveUserRegistered(CbGeneric<UserData> handler)
        {
            this.userRegistered -= handler;
        }

        public void AddUserUnregistered(CbGeneric<UserData> handler)
        {
            this.userUnregistered += handler;
        }

        public void RemoveUserUnregistered(CbGeneric<UserData> handler)
        {
            this.userUnregistered -= handler;
        }

        public void AddInformationReceived(CbGeneric<string, string, int> handler)
        {
            this.informationReceived += handler;
        }

        public void RemoveInformationReceived(CbGeneric<string, string, int> handler)
        {
            this.informationReceived -= handler;
        }

        #region 构造函数
        /// <summary>
        /// b is subscribed before the engine is initialized, so a server that leaves during startup
        /// still has its users removed. a is passed straight to the engine's Initialize, with this
        /// host as the customize handler.
        /// </summary>
        public ClusterServerHost(int a, ClusterControl.ClusterControlService b, IAgileLogger c)
        {
            this.clusterControlService = b;
            b.ServerUnregistered += OnServerUnregistered;
            this.logger = c;
            InitializeController(this.serverEngine, a, this);

            ((IUserManager)GetUserManager(this.serverEngine)).SomeOneConnected += OnSomeOneConnected;
            ((IUserManager)GetUserManager(this.serverEngine)).SomeOneDisconnected += OnSomeOneDisconnected;
        }

        /// <summary>
        /// Connections to this engine belong to application servers, so a connection's user ID is a
        /// server ID. Losing the connection unregisters that server.
        /// </summary>
        private void OnSomeOneDisconnected(UserData a, DisconnectedType b)
        {
            UnregisterClusterServer(this.clusterControlService, GetUserId(a));
        }

        /// <summary>
        /// Replaces the registered server's configured IP with the address its connection actually
        /// came from. The address must be an IPEndPoint. A connection with no matching registered
        /// server is ignored.
        /// </summary>
        private void OnSomeOneConnected(UserData a)
        {
            ApplicationServerInfo b = (ApplicationServerInfo)GetClusterServer(this.clusterControlService, GetUserId(a));
            if (b == null) return;
            SetServerConfigIp(b, GetEndPointAddress(GetUserAddress(a)).ToString());
        }

        /// <summary>
        /// When an application server leaves, every user recorded on it is dropped in one pass, and
        /// then its connection is kicked. The users are removed directly, so userUnregistered is
        /// not raised for them.
        /// </summary>
        private void OnServerUnregistered(string a)
        {
            this.userDataManager.RemoveByPredication(data => data.AppServerID == a);
            KickOutSession(GetBasicController(this.serverEngine), a);
        }
        #endregion ： 构造函数

        #region IApplicationService

        /// <summary>
        /// Information type 0 carries one message for one user, type 1 one message for several
        /// users, and type 2 a performance report from server a. Any other type is ignored. The raw
        /// bytes c are forwarded unchanged, under the same type, to the server holding each
        /// destination user.
        /// </summary>
        public void HandleInformation(string a, int b, byte[] c)
        {
            if (b == 0)
            {
                // Before the engine is initialized, messages are dropped silently. Performance
                // reports (type 2) are not gated by this check.
                if (!IsControllerReady(this.serverEngine)) return;

                TransferedMessageContract contract = ((ICompactSerializer)GetCompactSerializer()).Deserialize<TransferedMessageContract>(c, 0);
                UserData data = this.userDataManager.Get((string)GetDestUserId(contract));
                if (data != null)
                {
                    SendCustomizeMessage(GetCustomizeController(this.serverEngine), GetAppServerId(data).ToString(), 0, c, true, GetMessageAction(contract));
                }
                // Raised even when the destination user is not online, so listeners see every
                // message that was attempted.
                if (this.informationReceived != null)
                {
                    this.informationReceived("", (string)GetDestUserId(contract), ((byte[])GetMessageBody(contract)).Length);
                }
            }
            else if (b == 1)
            {
                if (!IsControllerReady(this.serverEngine)) return;

                TransferedMessageContract2 contract2 = ((ICompactSerializer)GetCompactSerializer()).Deserialize<TransferedMessageContract2>(c, 0);
                // Sends at most one copy per application server, because the forwarded bytes
                // already hold the whole destination list. For example, users u1 and u2 on S1 plus
                // u3 on S2 give two sends, one to S1 and one to S2.
                List<string> serverIDList = new List<string>();
                foreach (string userID in contract2.DestUserIDList)
                {
                    UserData data = this.userDataManager.Get(userID);
                    if (data != null)
                    {
                        if (serverIDList.Contains((string)GetAppServerId(data)))
                        {
                            continue;
                        }
                        serverIDList.Add((string)GetAppServerId(data));
                        SendCustomizeMessage(GetCustomizeController(this.serverEngine), GetAppServerId(data).ToString(), 1, c, true, GetSecondMessageAction(contract2));
                    }
                    // Raised once for every listed user ID, including offline users and repeated
                    // IDs. It uses the body length, not the packet length.
                    if (this.informationReceived != null)
                    {
                        this.informationReceived("", userID, ((byte[])GetSecondMessageBody(contract2)).Length);
                    }
                }
            }
            else if (b == 2)
            {
                // The report is stored under a, the ID of the reporting server.
                PerformanceContract performance = ((ICompactSerializer)GetCompactSerializer()).Deserialize<PerformanceContract>(c, 0);
                ReportPerformance(this.clusterControlService, a, GetCpuUsage(performance), GetMemoryUsage(performance), GetOnlineCount(performance));
            }
        }

        /// <summary>
        /// This host answers no queries and always returns null.
        /// </summary>
        public byte[] HandleQuery(string a, int b, byte[] c)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// A null lease keeps this remoted object alive for as long as its domain lives, instead of
        /// letting it expire after the default lease time.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #region IPlatformCustomizeService

        public IPlatformCustomizeService CreatePlatformCustomizeProxy()
        {
            // Calls made through the proxy pass through an interceptor that logs exceptions with
            // this host's logger.
            return DynamicProxyFactory.CreateEfficientAopProxy<IPlatformCustomizeService>(this, new ExceptionInterceptor((IAgileLogger)this.logger));
        }


        #endregion
        #region IApplicationService
        public IApplicationService CreateApplicationProxy()
        {
            return DynamicProxyFactory.CreateEfficientAopProxy<IApplicationService>(this, new ExceptionInterceptor((IAgileLogger)this.logger));
        }

        #endregion

        #region ICustomizeHandler

        public AcmsBaseInfo GetAcmsBaseInfo()
        {
            return new AcmsBaseInfo(global::Messaging.Protocol2.ChatMessage.HeaderLength, GetMaxMessageLength());
        }

        #endregion

        #region IPlayformUserManager

        /// <summary>
        /// 用户登录时订阅该父类对象的事件
        /// </summary>
        public void RegisterUser(UserData a)
        {
            // If the user is already online, the server holding the old session is told, before
            // the entry is replaced, that the user logged on at server a.
            UserData oldData = this.userDataManager.Get((string)GetUserId(a));
            if (oldData != null)
            {
                ApplicationServerInfo oldServer = (ApplicationServerInfo)GetClusterServer(this.clusterControlService, GetAppServerId(oldData));
                if (oldServer != null)
                {
                    ForwardLogon(GetCallbackService(oldServer), GetUserId(oldData), GetAppServerId(a));
                }
            }

            this.userDataManager.Add((string)GetUserId(a), a);
            // Tag changes on this user are pushed to its application server from now on.
            a.AddTagChanged(new CbGeneric<UserData>(OnUserTagChanged));
            if (this.userRegistered != null) this.userRegistered(a);
        }

        /// <summary>
        /// Forwards the new tag to the server holding the user. If that server is no longer
        /// registered, nothing is sent.
        /// </summary>
        private void OnUserTagChanged(UserData a)
        {
            ApplicationServerInfo serverInfo = (ApplicationServerInfo)GetClusterServer(this.clusterControlService, GetAppServerId(a));
            if (serverInfo == null) return;
            NotifyUserTagChanged(GetCallbackService(serverInfo), GetUserId(a), GetUserTag(a));
        }

        /// <summary>
        /// Bulk registration only fills the table. It does not warn old servers, does not subscribe
        /// to tag changes and does not raise userRegistered.
        /// </summary>
        public void RegisterUser(List<UserData> userList)
        {
            foreach (UserData a in userList)
            {
                this.userDataManager.Add(a.UserID, a);
            }
        }

        public void SetUserTag(string a, object b)
        {
            UserData data = this.userDataManager.Get(a);
            if (data != null)
            {
                SetUserTagValue(data, b);
            }
        }


        /// <summary>
        /// Unknown users are a no-op. userUnregistered is raised after the entry has been removed.
        /// </summary>
        public void UnregisterUser(string a)
        {
            UserData data = this.userDataManager.Get(a);
            if (data == null) return;

            this.userDataManager.Remove(a);
            if (this.userUnregistered != null) this.userUnregistered(data);
        }

        public List<UserData> GetAllUserData()
        {
            return this.userDataManager.GetAll();
        }



        public List<string> GetOnlineUserList()
        {
            return this.userDataManager.GetKeyList();
        }

        public int UserCount
        {
            get
            {
                return GetUserCount(this.userDataManager);
            }
        }

        public bool IsUserOnLine(string a)
        {
            return this.userDataManager.Contains(a);
        }

        public UserData GetUserData(string a)
        {
            return this.userDataManager.Get(a);
        }

        /// <summary>
        /// A null input gives an empty list. Input order and duplicates are kept for users who are
        /// online.
        /// </summary>
        public List<string> SelectOnlineUserFrom(IEnumerable<string> userIDs)
        {
            List<string> onlineList = new List<string>();
            if (userIDs == null)
            {
                return onlineList;
            }
            foreach (string userID in userIDs)
            {
                if (this.userDataManager.Contains(userID))
                {
                    onlineList.Add(userID);
                }
            }
            return onlineList;
        }
        #endregion

        #region IPlatformService
        /// <summary>
        /// 设置用户连接的P2P地址
        /// </summary>
        public void SetP2PAddress(string a, P2PAddress b)
        {
            UserData data = this.userDataManager.Get(a);
            if (data != null)
            {
                SetUserP2PAddress(data, b);
            }
        }
        #endregion
        #region IApplicationCallbackService
        /// <summary>
        /// A failure on one server is logged with the information type and does not stop the
        /// broadcast to the rest.
        /// </summary>
        public void BroadcastInCluster(int a, byte[] b)
        {
            foreach (ApplicationServerInfo serverInfo in ((ClusterControl.ClusterControlService)this.clusterControlService).GetAllServers())
            {
                try
                {
                    SendBroadcast(GetCallbackService(serverInfo), a, b);
                }
                catch (Exception ex)
                {
                    LogError(this.logger, ex, FormatMessage(Resources3.StringTable.GetString(217758), a), ErrorLevel.Standard);
                }
            }
        }

        /// <summary>
        /// Returns false only when server a is not registered. Exceptions from the callback
        /// propagate to the caller.
        /// </summary>
        public bool SendToServer(string a, int b, byte[] c)
        {
            ApplicationServerInfo serverInfo = (ApplicationServerInfo)GetClusterServer(this.clusterControlService, a);
            if (serverInfo != null)
            {
                DeliverInformation(GetCallbackService(serverInfo), b, c);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike SendToServer, an unknown server throws instead of returning a value.
        /// </summary>
        public byte[] QueryServer(string a, int b, byte[] c)
        {
            ApplicationServerInfo serverInfo = (ApplicationServerInfo)GetClusterServer(this.clusterControlService, a);
            if (serverInfo == null)
            {
                throw new Exception((string)FormatMessage(Resources3.StringTable.GetString(217920), a));
            }
            return (byte[])DeliverQuery(GetCallbackService(serverInfo), b, c);
        }

        /// <summary>
        /// Returns false when the user is not online, or when the user's server is no longer
        /// registered.
        /// </summary>
        public bool SendToClient(string a, int b, byte[] c)
        {
            UserData data = this.userDataManager.Get(a);
            if (data != null)
            {
                ApplicationServerInfo serverInfo = (ApplicationServerInfo)GetClusterServer(this.clusterControlService, GetAppServerId(data));
                if (serverInfo != null)
                {
                    DeliverToClient(GetCallbackService(serverInfo), a, b, c);
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Throws if the user is not online or the user's server is not registered. The two cases
        /// use different messages.
        /// </summary>
        public byte[] QueryClient(string a, int b, byte[] c)
        {
            UserData data = this.userDataManager.Get(a);
            if (data == null)
            {
                throw new Exception(Resources3.StringTable.GetString(217986));
            }
            ApplicationServerInfo serverInfo = (ApplicationServerInfo)GetClusterServer(this.clusterControlService, GetAppServerId(data));
            if (serverInfo == null)
            {
                throw new Exception(Resources3.StringTable.GetString(218052));
            }
            return (byte[])DeliverClientQuery(GetCallbackService(serverInfo), a, b, c);
        }

        /// <summary>
        /// Does nothing when the user or the user's server is unknown.
        /// </summary>
        public void KickOut(string a)
        {
            UserData data = this.userDataManager.Get(a);
            if (data != null)
            {
                ApplicationServerInfo serverInfo = (ApplicationServerInfo)GetClusterServer(this.clusterControlService, GetAppServerId(data));
                if (serverInfo != null)
                {
                    KickOutCallback(GetCallbackService(serverInfo), a);
                }
            }
        }
        #endregion

        #region IApplicationPlatformService
        public void RegisterServer(ApplicationServerInfo a)
        {
            RegisterClusterServer(this.clusterControlService, a);
        }

        public void UnregisterServer(string a)
        {
            UnregisterClusterServer(this.clusterControlService, a);
        }

        public bool IsServerOnline(string a)
        {
            return IsClusterServerOnline(this.clusterControlService, a);
        }
        #endregion

        #region IApplicationMonitorService

        public int GetOnlineUserCount()
        {
            return GetUserCount(this.userDataManager);
        }

        #endregion

        /// <summary>
        /// The static helpers below take object arguments and cast them to the concrete type.
        /// Passing any other type throws InvalidCastException.
        /// </summary>
        internal static void InitializeController(object a, int b, object c)
        {
            ((ServerHost.RapidServerEngine)a).Initialize(b, (ESPlus.Application.CustomizeInfo.ICustomizeHandler)c);
        }

        internal static object GetUserManager(object a)
        {
            return ((ServerHost.RapidServerEngine)a).UserManager;
        }

        internal static object GetUserId(object a)
        {
            return ((UserData)a).UserID;
        }

        internal static void UnregisterClusterServer(object a, object b)
        {
            ((ClusterControl.ClusterControlService)a).UnregisterServer((string)b);
        }

        internal static object GetClusterServer(object a, object b)
        {
            return ((ClusterControl.ClusterControlService)a).GetServer((string)b);
        }

        internal static object GetUserAddress(object a)
        {
            return ((UserData)a).Address;
        }

        /// <summary>
        /// Throws InvalidCastException if the user's address is not an IPEndPoint.
        /// </summary>
        internal static object GetEndPointAddress(object a)
        {
            return ((IPEndPoint)a).Address;
        }

        internal static void SetServerConfigIp(object a, object b)
        {
            ((ServerConfiguration)a).IP = (string)b;
        }

        internal static object GetBasicController(object a)
        {
            return ((ServerHost.RapidServerEngine)a).BasicController;
        }

        internal static void KickOutSession(object a, object b)
        {
            ((IBasicController)a).KickOut((string)b);
        }

        internal static bool IsControllerReady(object a)
        {
            return ((ServerHost.RapidServerEngine)a).IsInitialized();
        }

        internal static object GetCompactSerializer()
        {
            return CompactPropertySerializer.Default;
        }

        internal static object GetDestUserId(object a)
        {
            return ((TransferedMessageContract)a).DestUserID;
        }

        internal static object GetCustomizeController(object a)
        {
            return ((ServerHost.RapidServerEngine)a).CustomizeController;
        }

        internal static object GetAppServerId(object a)
        {
            return ((UserData)a).AppServerID;
        }

        internal static ActionTypeOnChannelIsBusy GetMessageAction(object a)
        {
            return ((TransferedMessageContract)a).Action;
        }

        internal static bool SendCustomizeMessage(object a, object b, int informationType, object c, bool post, ActionTypeOnChannelIsBusy action)
        {
            return ((ICustomizeController)a).Send((string)b, informationType, (byte[])c, post, action);
        }

        internal static object GetMessageBody(object a)
        {
            return ((TransferedMessageContract)a).Msg;
        }

        internal static ActionTypeOnChannelIsBusy GetSecondMessageAction(object a)
        {
            return ((TransferedMessageContract2)a).Action;
        }

        internal static object GetSecondMessageBody(object a)
        {
            return ((TransferedMessageContract2)a).Msg;
        }

        internal static float GetCpuUsage(object a)
        {
            return ((PerformanceContract)a).CpuUsage;
        }

        internal static float GetMemoryUsage(object a)
        {
            return ((PerformanceContract)a).MemoryUsage;
        }

        internal static int GetOnlineCount(object a)
        {
            return ((PerformanceContract)a).OnlineCount;
        }

        internal static void ReportPerformance(object a, object b, float c, float e, int g)
        {
            ((ClusterControl.ClusterControlService)a).UpdatePerformance((string)b, c, e, g);
        }

        internal static int GetMaxMessageLength()
        {
            return ESPlus.GlobalUtil.MaxLengthOfMessage;
        }

        internal static object GetCallbackService(object a)
        {
            return ((ApplicationServerInfo)a).GetCallbackService();
        }

        internal static void ForwardLogon(object a, object b, object c)
        {
            ((IApplicationCallbackService)a).LogonOtherServer((string)b, (string)c);
        }

        internal static object GetUserTag(object a)
        {
            return ((UserData)a).Tag;
        }

        internal static void NotifyUserTagChanged(object a, object b, object c)
        {
            ((IApplicationCallbackService)a).UserTagChanged((string)b, c);
        }

        internal static void SetUserTagValue(object a, object b)
        {
            ((UserData)a).SetTag(b);
        }

        internal static int GetUserCount(object a)
        {
            return ((ObjectManager<string, UserData>)a).Count;
        }

        internal static void SetUserP2PAddress(object a, object b)
        {
            ((UserData)a).SetP2PAddress((P2PAddress)b);
        }

        internal static void SendBroadcast(object a, int informationType, object b)
        {
            ((IApplicationCallbackService)a).HandleBroadcast(informationType, (byte[])b);
        }

        /// <summary>
        /// Formats with exactly one argument, so the template may only use {0}.
        /// </summary>
        internal static object FormatMessage(object a, object b)
        {
            return string.Format((string)a, b);
        }

        internal static void LogError(object a, object b, object c, ErrorLevel e)
        {
            ((IAgileLogger)a).Log((Exception)b, (string)c, e);
        }

        internal static void DeliverInformation(object a, int informationType, object b)
        {
            ((IApplicationCallbackService)a).HandleInformation(informationType, (byte[])b);
        }

        internal static object DeliverQuery(object a, int informationType, object b)
        {
            return ((IApplicationCallbackService)a).HandleQuery(informationType, (byte[])b);
        }

        internal static void DeliverToClient(object a, object b, int informationType, object c)
        {
            ((IApplicationCallbackService)a).SendToClient((string)b, informationType, (byte[])c);
        }

        internal static object DeliverClientQuery(object a, object b, int informationType, object c)
        {
            return ((IApplicationCallbackService)a).QueryClient((string)b, informationType, (byte[])c);
        }

        internal static void KickOutCallback(object a, object b)
        {
            ((IApplicationCallbackService)a).KickOut((string)b);
        }

        internal static void RegisterClusterServer(object a, object b)
        {
            ((ClusterControl.ClusterControlService)a).RegisterServer((ApplicationServerInfo)b);
        }

        internal static bool IsClusterServerOnline(object a, object b)
        {
            return ((ClusterControl.ClusterControlService)a).IsServerOnline((string)b);
        }
    }
}
