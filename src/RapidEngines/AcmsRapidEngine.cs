using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.CompilerServices;
using Bootstrap5;
using ESBasic;
using ESBasic.Emit.DynamicProxy;
using ESBasic.Loggers;
using ESFramework;
using ESFramework.Server;
using ESFramework.Server.UserManagement;
using ESPlatform.Core;
using ESPlatform.Rapid;
using ESPlatform.Server;
using ESPlus;
using ESPlus.Advanced;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Server;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.FileTransfering;
using ESPlus.Application.FileTransfering.Server;
using ESPlus.Application.Friends;
using ESPlus.Application.Friends.Server;
using ESPlus.Application.Group;
using ESPlus.Application.Group.Server;
using ESPlus.Application.P2PSession;
using ESPlus.Core;
using ESPlus.Rapid;
using App.Controllers;
using Reflection3;
using ResourceLoader;
using Resources3;
using ServerLink;

namespace RapidEngines
{
    internal partial class AcmsRapidEngine : IRapidEngine, IRapidServerEngine, IServerHost, IPlatformRapidServerEngine
    {
        private ServerConnector serverConnector;
        private object serverChannel;
        private IP2PServer p2pServer;
        private IPlatformUserManager platformUserManager;
        private UserLogging.UserConnectionLogger userConnectionLogger;
        private IApplicationService applicationService;
        private string serverID;
        private int logonMessageType;
        private int heartBeatMessageType;
        private ServiceRouting.RoomServiceMatcher serviceTypeNameMatcher;
        private FileTransferService.FileTransferManager fileTransferManager;
        private FileDelivery.FileDeliveryHandler fileTransferHub;
        private HandlerWrappers.BasicHandlers basicHandlers;
        private bool initialized;
        private string platformIP;
        private int platformPort;
        private CbGeneric connectionInterruptedHandler;
        private CbGeneric relogonCompletedHandler;
        private AdvancedController advanced;
        private string logFilePath;
        private IAgileLogger logger;
        private bool securityLogEnabled;
        private UserRegistry.ServerUserManager userManager;
        private IBasicController basicController;
        private CustomizeServer.CustomizeServerController customizeController;
        private object fileController;
        private int heartbeatTimeoutInSecs;
        private bool autoRespondHeartBeat;
        private int waitResponseTimeoutInSecs;
        private IFriendsManager friendsManager;
        private IGroupManager groupManager;
        private FriendsServer.FriendsServerController friendsController;
        private GroupServer.GroupServerController groupController;
        private string ipAddressBinding;
        private bool useAsP2PServer;
        private ICallbackHandler callbackHandler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AcmsRapidEngine()
        {
            StartupHelper.Run2();
            AssemblyLoader.Initialize();
        }

        public event CbGeneric<string, int, byte[], string> MessageReceived;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AcmsRapidEngine(string serverID, string platformIP, int remotingPort, int platformPort)
        {
            StartupHelper.Run2();
            this.serverConnector = new ServerConnector();
            // Both message types stay 0 until Initialize reads them from BasicMessageTypeRoom.
            this.logonMessageType = 0;
            this.heartBeatMessageType = 0;
            this.basicHandlers = new HandlerWrappers.BasicHandlers();
            this.initialized = false;
            this.advanced = new AdvancedController();
            this.logFilePath = AppDomain.CurrentDomain.BaseDirectory + StringTable.GetString(186296);
            this.logger = null;
            this.securityLogEnabled = false;
            this.heartbeatTimeoutInSecs = 30;
            this.autoRespondHeartBeat = false;
            this.waitResponseTimeoutInSecs = 30;
            this.friendsController = new FriendsServer.FriendsServerController();
            this.groupController = new GroupServer.GroupServerController();
            this.ipAddressBinding = null;
            this.useAsP2PServer = true;
            RegisterInstance(this);
            this.serverID = serverID;
            this.platformIP = platformIP;
            this.platformPort = platformPort;
            // Activator.GetObject only builds a remoting proxy for the URL formed from platformIP
            // and remotingPort. Nothing is contacted until a call is made through it.
            this.applicationService = (IApplicationService)Activator.GetObject(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33556550)), string.Format(StringTable.GetString(218192), platformIP, remotingPort));
            ((IRapidPassiveEngine)this.serverConnector.RapidEngine).ConnectionInterrupted += new CbGeneric(this.OnConnectionInterrupted);
            ((IRapidPassiveEngine)this.serverConnector.RapidEngine).RelogonCompleted += new CbGeneric<LogonResponse>(this.OnRelogonCompleted);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRelogonCompleted(LogonResponse response)
        {
            // The handler runs only when the relogon succeeded.
            if (response.LogonResult == LogonResult.Succeed && relogonCompletedHandler != null)
            {
                relogonCompletedHandler();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnConnectionInterrupted()
        {
            if (connectionInterruptedHandler != null)
            {
                connectionInterruptedHandler();
            }
        }

        public bool PlatformConnected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return serverConnector.RapidEngine.Connected;
            }
        }

        public IAdvancedController Advanced
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return advanced;
            }
        }

        public string LogFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return logFilePath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                logFilePath = value;
            }
        }

        public IAgileLogger Logger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                logger = value;
            }
        }

        public bool SecurityLogEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return securityLogEnabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                securityLogEnabled = value;
            }
        }

        public IUserManager UserManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return userManager;
            }
        }

        public IPlatformUserManager PlatformUserManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return platformUserManager;
            }
        }

        public IBasicController BasicController
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return basicController;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                basicController = value;
            }
        }

        public ESPlus.Application.CustomizeInfo.Server.ICustomizeController CustomizeController
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return customizeController;
            }
        }

        public IFileController FileController
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (IFileController)fileController;
            }
        }

        public IServiceTypeNameMatcher ServiceTypeNameMatcher
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return serviceTypeNameMatcher;
            }
        }

        public int HeartbeatTimeoutInSecs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return heartbeatTimeoutInSecs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Before Initialize, any value is accepted. Afterwards, only a value equal to the
                // current one is allowed, and any change throws. The value is handed to its
                // component once during Initialize (here, userManager.SetHeartbeatTimeout), so a
                // later change would have no effect.
                if (!(!initialized || value == heartbeatTimeoutInSecs))
                {
                    throw new Exception(StringTable.GetString(207246));
                }
                heartbeatTimeoutInSecs = value;
            }
        }

        public bool AutoRespondHeartBeat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return autoRespondHeartBeat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(!initialized || value == autoRespondHeartBeat))
                {
                    throw new Exception(StringTable.GetString(207382));
                }
                autoRespondHeartBeat = value;
            }
        }

        public int WaitResponseTimeoutInSecs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return waitResponseTimeoutInSecs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(!initialized || value == waitResponseTimeoutInSecs))
                {
                    throw new Exception(StringTable.GetString(185630));
                }
                waitResponseTimeoutInSecs = value;
            }
        }

        public int WriteTimeoutInSecs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return advanced.WriteTimeoutInSecs;
            }
            // This setter has no initialized check. The listener reads advanced.WriteTimeoutInSecs
            // only inside Initialize, so a change made afterwards does not reach serverChannel.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                advanced.WriteTimeoutInSecs = value;
            }
        }

        public IFriendsManager FriendsManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(!initialized || value == friendsManager))
                {
                    throw new Exception(StringTable.GetString(207514));
                }
                friendsManager = value;
            }
        }

        public IGroupManager GroupManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(!initialized || value == groupManager))
                {
                    throw new Exception(StringTable.GetString(207632));
                }
                groupManager = value;
            }
        }

        public IFriendsController FriendsController
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                IFriendsController result = null;
                // Null unless a FriendsManager was assigned, even though friendsController is
                // always created and initialized.
                if (friendsManager != null)
                {
                    result = friendsController;
                }
                return result;
            }
        }

        public IGroupController GroupController
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                IGroupController result = null;
                // Null unless a GroupManager was assigned.
                if (groupManager != null)
                {
                    result = groupController;
                }
                return result;
            }
        }

        public string IPAddressBinding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ipAddressBinding;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Same rule as the other setters, written with string inequality: after
                // Initialize, only an identical string, or null when the binding is null, is
                // accepted.
                if (!(!initialized || !(value != ipAddressBinding)))
                {
                    throw new Exception(StringTable.GetString(207748));
                }
                ipAddressBinding = value;
            }
        }

        public bool UseAsP2PServer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return useAsP2PServer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(!initialized || value == useAsP2PServer))
                {
                    throw new Exception(StringTable.GetString(207872));
                }
                useAsP2PServer = value;
            }
        }

        public int ConnectionCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // serverChannel is null until Initialize, so this getter throws a
                // NullReferenceException before then. The same holds for Port and ServerID.
                int result = ((JIS3ud5HZBuQCsj430w.PortListener)serverChannel).ConnectionCount;
                return result;
            }
        }

        public int MaxConnectionCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This value is fixed and reflects no setting.
                int result = int.MaxValue;
                return result;
            }
        }

        public int Port
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((Messaging5.IPeerConnection)serverChannel).Port;
            }
        }

        public string ServerID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((Server.Nodes.IServerNode)serverChannel).ServerID;
            }
        }

        public ICallbackHandler CallbackHandler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                callbackHandler = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(int port, ICustomizeHandler customizeHandler)
        {
            this.Initialize(port, customizeHandler, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(int port, ICustomizeHandler customizeHandler, IBasicHandler basicHandler)
        {
            // A logger supplied through the Logger setter wins. Otherwise it is a file logger when
            // LogFilePath is set, or an empty logger when LogFilePath was set to null.
            if (logger == null)
            {
                if (logFilePath != null)
                {
                    FileAgileLogger fileAgileLogger = new FileAgileLogger(logFilePath);
                    // Rolls over to a new file at 1048576 bytes, which is 1 MiB.
                    fileAgileLogger.MaxLength4ChangeFile = 1048576L;
                    logger = fileAgileLogger;
                }
                else
                {
                    logger = new EmptyAgileLogger();
                }
            }
            // The remoting proxy is wrapped only after the logger is settled, so the interceptor
            // never receives a null logger.
            applicationService = DynamicProxyFactory.CreateEfficientAopProxy<IApplicationService>(applicationService, new ExceptionInterceptor(logger));

            Serialization4.ContractSerializer serializer = new Serialization4.ContractSerializer();
            Subscriptions.SubscriptionHub subscriptionHub = new Subscriptions.SubscriptionHub();
            serverChannel = ProviderFactories.InstanceFactory.CreateHandler(default(jWHKAXjAxZvRtEph3G9.ChannelHandle));

            BasicMessageTypeRoom basicRoom = new BasicMessageTypeRoom();
            basicRoom.Initialize();
            logonMessageType = basicRoom.Logon;
            heartBeatMessageType = basicRoom.HeartBeat;
            CustomizeMessageTypeRoom customizeRoom = new CustomizeMessageTypeRoom();
            customizeRoom.Initialize();
            FileMessageTypeRoom fileRoom = new FileMessageTypeRoom();
            fileRoom.Initialize();
            P2PSessionMessageTypeRoom p2pRoom = new P2PSessionMessageTypeRoom();
            p2pRoom.Initialize();
            FriendsMessageTypeRoom friendsRoom = new FriendsMessageTypeRoom();
            friendsRoom.Initialize();
            GroupMessageTypeRoom groupRoom = new GroupMessageTypeRoom();
            groupRoom.Initialize();
            serviceTypeNameMatcher = new ServiceRouting.RoomServiceMatcher(new IMessageTypeRoom[] { basicRoom, customizeRoom, fileRoom, p2pRoom, friendsRoom, groupRoom }, null);
            // The name map is rebuilt once, after all six rooms have been initialized and passed
            // in.
            serviceTypeNameMatcher.RebuildNameMap();

            userManager = new UserRegistry.ServerUserManager();
            userManager.SetListener((JIS3ud5HZBuQCsj430w.PortListener)serverChannel);
            userManager.RelogonMode = RelogonMode.ReplaceOld;
            userManager.SetHeartbeatTimeout(heartbeatTimeoutInSecs);
            userManager.SetLogger(logger);
            userManager.Initialize();
            // Joins the remote application service with the local user manager. It is built only
            // after userManager.Initialize has run.
            platformUserManager = new UserManagementAdapter.PlatformUserManagerAdapter(applicationService, userManager);

            ChannelMessaging2.ChannelMessageSender channelSender = new ChannelMessaging2.ChannelMessageSender();
            channelSender.SetChannelName(serverID);
            channelSender.UserManager = userManager;
            channelSender.MessageRouter = subscriptionHub;
            channelSender.EndPointSender = (Server.Nodes.IServerNode)serverChannel;
            channelSender.SetLogger(logger);

            // A null handler is replaced by an empty one. That replacement is also what SetTargets
            // receives later.
            if (basicHandler == null)
            {
                basicHandler = new EmptyBasicHandler();
            }
            BasicServer.BasicServerController basic = new BasicServer.BasicServerController();
            basic.SetCloseConnectionCallback(new CbGeneric<string, IPEndPoint>(this.OnCloseConnectionRequested));
            basic.SetMessageTypeRoom(basicRoom);
            basic.SetChannelProvider(serializer);
            basic.SetUserManager(userManager);
            basic.SetAutoRespondHeartBeat(autoRespondHeartBeat);
            basic.SetMessageSender(channelSender);
            basic.SetBasicHandler(advanced.DiagnosticsEnabled ? basicHandlers : basicHandler);
            basic.SetPlatformUserManager(platformUserManager);
            // Group support is switched on only when a GroupManager was assigned before
            // Initialize.
            basic.SetGroupEnabled(groupManager != null);
            basic.SetP2PEnabled(useAsP2PServer);
            basic.Initialize();
            basicController = basic;

            // As with basicHandler, null becomes an empty handler, and this is the object passed
            // on to SetTargets.
            if (customizeHandler == null)
            {
                customizeHandler = new EmptyCustomizeHandler();
            }
            CustomizeServer.CustomizeServerController customize = new CustomizeServer.CustomizeServerController();
            customize.SetMessageTransport(serializer);
            customize.SetLogger(logger);
            customize.SetCustomizeHandler(advanced.DiagnosticsEnabled ? basicHandlers : customizeHandler);
            customize.SetMessageTypeRoom(customizeRoom);
            customize.SetChannelSender(channelSender);
            customize.SetUserManager(userManager);
            customize.SetDefaultTimeout(waitResponseTimeoutInSecs);
            customize.SetPlatformUserManager(platformUserManager);
            // Custom blobs leave the controller through OnCustomizeMessageReceived, which raises
            // MessageReceived.
            customize.AddBlobHandler(new CbGeneric<string, int, byte[], string>(this.OnCustomizeMessageReceived));
            customize.Configure(advanced.CustomizeInfoHandleMode, advanced.QueueWorkerThreadCount);
            // This needs customize's dispatcher, so it must come after customize.Configure. The
            // viewer is attached only when diagnostics are enabled.
            advanced.AttachDiagnostics((JIS3ud5HZBuQCsj430w.PortListener)serverChannel, advanced.DiagnosticsEnabled ? (IDiagnosticsViewer)basicHandlers.GetInfoViewer() : null, customize.GetMessageDispatcher());
            customizeController = customize;

            Messaging.Lobby.RoomMessageRouter router = new Messaging.Lobby.RoomMessageRouter();
            router.RoomMessageTypes = p2pRoom;
            router.SessionHandler = serializer;
            router.MessageSender = channelSender;
            router.UserManager = userManager;
            router.PlatformUserManager = platformUserManager;
            router.Logger = logger;

            fileTransferManager = new FileTransferService.FileTransferManager();
            fileTransferManager.SetLogger(logger);
            fileTransferHub = new FileDelivery.FileDeliveryHandler();
            fileTransferHub.SetLogger(logger);
            Ng11xE5yMUEenitIjOy.ResumableTransferBase resumeStore = new NuPAhaXBypueGCKKEYp.ResumedItemRegistry();
            // Sets the lifetime, in the store's own unit, for entries in the resume store.
            resumeStore.TTL4ResumedFileItem = 300;
            fileTransferManager.SetResumeStore(resumeStore);
            fileTransferHub.SetMessageSender(channelSender);
            fileTransferHub.SetChannelProvider(serializer);
            fileTransferHub.SetBufferSize(1048576);
            fileTransferHub.SetFileSender(new FileTransfer4.FileSender(2048));
            // The same string-table key is used again in the file controller's Configure call
            // below. The hub and the controller must receive the same value.
            fileTransferHub.Initialize(StringTable.GetString(152308), fileRoom.FilePackageData);

            fileController = new FileTransferServer.FileTransferController();
            ((FileTransferControl.FileControllerBase)fileController).SetLogger(logger);
            ((FileTransferControl.FileControllerBase)fileController).SetNotifier(fileTransferHub);
            ((FileTransferControl.FileControllerBase)fileController).SetMessageTypeRoom(fileRoom);
            ((FileTransferControl.FileControllerBase)fileController).SetSession(fileTransferManager);
            ((FileTransferControl.FileControllerBase)fileController).SetChannelProvider(serializer);
            ((FileTransferServer.FileTransferController)fileController).SetMessageChannel(channelSender);
            ((FileTransferControl.FileControllerBase)fileController).Configure(StringTable.GetString(152308));

            Messaging.Sessions.MessageRelay relay = new Messaging.Sessions.MessageRelay();
            relay.SetMessageTypeRoom(fileRoom);
            relay.MessageSender = channelSender;
            relay.SetDecoder(serializer);
            relay.SetNotifier(fileTransferHub);
            relay.SetSession(fileTransferManager);
            relay.SetController((FileTransferControl.FileControllerBase)fileController);

            // When a user disconnects, the file transfers aimed at that user are disrupted and the
            // hub is told the user went offline.
            userManager.SomeOneDisconnected += new CbGeneric<UserData, DisconnectedType>(this.OnSomeOneDisconnected);

            friendsController.SetFriendsManager(advanced.DiagnosticsEnabled ? basicHandlers : friendsManager);
            friendsController.SetMessageTypeRoom(friendsRoom);
            friendsController.SetPlatformUserManager(platformUserManager);
            friendsController.SetChannelProvider(serializer);
            friendsController.SetMessageSender(channelSender);
            friendsController.SetUserManager(userManager);
            friendsController.Initialize();

            groupController.SetMessageTypeRoom(groupRoom);
            groupController.SetChannelProvider(serializer);
            groupController.SetMessageSender(channelSender);
            groupController.SetUserManager(userManager);
            groupController.SetGroupManager(advanced.DiagnosticsEnabled ? basicHandlers : groupManager);
            groupController.SetPlatformUserManager(platformUserManager);
            groupController.Initialize();

            // The array holds one handler for each message-type room except the file room, which
            // the relay handles.
            Catalog.IMessageHandler[] handlers = new Catalog.IMessageHandler[6];
            handlers[0] = basic;
            handlers[1] = customize;
            handlers[2] = relay;
            handlers[3] = router;
            handlers[4] = friendsController;
            handlers[5] = groupController;
            Delivery.DeliveryAgent deliveryAgent = new Delivery.DeliveryAgent(new MessageProcessing.MessageHandler(new ItemRegistry.ItemIndex((IEnumerable<Catalog.IMessageHandler>)handlers)), subscriptionHub);
            deliveryAgent.SetLogger(logger);
            // The cutoff date is parsed from the string table before the listener is configured.
            // If the current time is past it, the state set from deliveryAgent is replaced by a
            // stub handler further down, so incoming packets no longer reach the six handlers
            // below.
            bool expired = DateTime.Now > DateTime.Parse(StringTable.GetString(187744));

            ((Server.Nodes.IServerNode)serverChannel).SetServerID(serverID);
            ((JIS3ud5HZBuQCsj430w.PortListener)serverChannel).SetHost(this);
            ((Messaging5.IPeerConnection)serverChannel).SetLogger(logger);
            ((Messaging5.IPeerConnection)serverChannel).SetRemoteHost(ipAddressBinding);
            ((Messaging5.IPeerConnection)serverChannel).SetPort(port);
            ((Messaging5.IPeerConnection)serverChannel).SetReceiveBufferSize(GlobalUtil.MaxLengthOfMessage);
            ((Messaging5.IPeerConnection)serverChannel).SetSettings((NBEA0BjvPc38JjRTvkK.ClientContext)(object)serializer);
            ((Messaging5.IPeerConnection)serverChannel).SetState(deliveryAgent);
            // This runs after SetState(deliveryAgent) and before Initialize, so the stub is the
            // state the listener starts with.
            if (expired)
            {
                ((Messaging5.IPeerConnection)serverChannel).SetState((LoggerBinding.ILoggerBinding)new StubImplementations.StubChannelHandler());
            }
            ((Messaging5.IPeerConnection)serverChannel).SocketSendBuffSize = advanced.SocketSendBuffSize;
            ((JIS3ud5HZBuQCsj430w.PortListener)serverChannel).SetWriteTimeout(advanced.WriteTimeoutInSecs <= 0 ? -1 : advanced.WriteTimeoutInSecs * 1000);
            ((JIS3ud5HZBuQCsj430w.PortListener)serverChannel).MaxChannelCacheSize = advanced.MaxChannelCacheSize;
            ((JIS3ud5HZBuQCsj430w.PortListener)serverChannel).IdleFlag = advanced.IdleFlag;
            ((JIS3ud5HZBuQCsj430w.PortListener)serverChannel).AsynConnectionEvent = advanced.AsynConnectionEvent;
            ((Messaging5.IPeerConnection)serverChannel).Initialize();

            if (securityLogEnabled)
            {
                userConnectionLogger = new UserLogging.UserConnectionLogger(userManager, new SecurityFileLogger(logger));
                userConnectionLogger.SubscribeToUserEvents();
            }
            if (useAsP2PServer)
            {
                // The P2P server takes the port just above the listener's, so both must be free.
                // Listening on 4530 puts the P2P server on 4531.
                p2pServer = this.CreateP2PServer(port + 1);
            }
            // The real handlers reach basicHandlers only here, after every controller has been
            // wired. With DiagnosticsEnabled, the controllers above were given basicHandlers in
            // place of these targets.
            basicHandlers.SetTargets(customizeHandler, basicHandler, groupManager, friendsManager);

            ServerCallbacks.ApplicationCallbackService callbackService = new ServerCallbacks.ApplicationCallbackService();
            callbackService.SetBasicController(basic);
            callbackService.SetCustomizeController(customizeController);
            callbackService.SetCallbackHandler(callbackHandler);
            callbackService.SetLogger(logger);
            callbackService.SetUserManager(userManager);

            ServerConfiguration serverConfiguration = new ServerConfiguration();
            serverConfiguration.ServerID = serverID;
            // The platform is told the bound address, or the first local IP when no binding was
            // set.
            serverConfiguration.IP = ((Messaging5.IPeerConnection)serverChannel).GetRemoteHost() ?? NetworkHelper.GetFirstIP();
            serverConfiguration.Port = port;

            serverConnector.Logger = logger;
            serverConnector.EventSource = (Server.Nodes.IServerNode)serverChannel;
            serverConnector.Sender = channelSender;
            serverConnector.ServerConfig = serverConfiguration;
            serverConnector.CallbackService = callbackService.CreateProxy();
            serverConnector.AppService = applicationService;
            // serverConnector reports to the platform at this interval.
            serverConnector.ReportIntervalSeconds = 2;
            serverConnector.UserManager = userManager;
            // This runs after the listener is initialized, so the address and port sent in
            // serverConfiguration are already bound.
            serverConnector.ConnectToServer(platformIP, platformPort);
            // channelSender gets serverConnector as its session only after the platform connection
            // is started.
            channelSender.SetSession(serverConnector);
            // Set last, so if any earlier step throws, the engine stays uninitialized: SendMessage
            // drops messages and the setters still accept changes.
            initialized = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCloseConnectionRequested(string cause, IPEndPoint endPoint)
        {
            ((JIS3ud5HZBuQCsj430w.PortListener)serverChannel).CloseConnection(endPoint, cause);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSomeOneDisconnected(UserData userData, DisconnectedType disconnectedType)
        {
            // Guards disconnect events that arrive before Initialize has created the file-transfer
            // objects.
            if (fileTransferManager == null)
            {
                return;
            }
            fileTransferManager.DisruptDestOfflineProjects(userData.UserID);
            fileTransferHub.OnUserOffline(userData.UserID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IP2PServer CreateP2PServer(int port)
        {
            PeerRelay.PeerRelayHost peerRelayHost = new PeerRelay.PeerRelayHost();
            peerRelayHost.Initialize(port);
            return peerRelayHost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            if (serverChannel != null)
            {
                ((IDisposable)serverChannel).Dispose();
            }
            if (p2pServer != null)
            {
                p2pServer.Dispose();
            }
            // Clearing the flag lets the setters accept changes again and makes SendMessage a
            // no-op.
            initialized = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowMessage(IPEndPoint remoteEndPoint, Gd2hs95etX3hlMJpr7p.ConnectionState state, PacketContract.IPacketContract message)
        {
            // Any connection whose state is not the default value passes without checks. A
            // default-state connection may send only the logon type, the heartbeat type or type
            // 100. Every other type is logged with the remote endpoint and rejected.
            if (state != default(Gd2hs95etX3hlMJpr7p.ConnectionState))
            {
                return true;
            }
            int messageType = message.Header.MessageType;
            // logonMessageType and heartBeatMessageType stay 0 until Initialize copies them from
            // basicRoom. Before that, only types 0 and 100 match here.
            bool allowed = messageType == logonMessageType || messageType == heartBeatMessageType || messageType == 100;
            if (!allowed)
            {
                logger.LogWithTime(string.Format(StringTable.GetString(208234), remoteEndPoint, messageType));
            }
            return allowed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCustomizeMessageReceived(string sourceUserID, int informationType, byte[] info, string tag)
        {
            // With no subscribers, nothing is recorded, even when diagnostics are enabled.
            if (MessageReceived == null)
            {
                return;
            }
            if (!advanced.DiagnosticsEnabled)
            {
                MessageReceived.Invoke(sourceUserID, informationType, info, tag);
                return;
            }
            // The diagnostics record is always committed, with failed set when a subscriber threw.
            // The exception is then rethrown to the caller.
            Diagnostics.CustomizeInfoViewer viewer = basicHandlers.GetInfoViewer();
            int recordID = viewer.RegisterInfoRecord(informationType, InformationStyle.DirectByRapidEngine);
            bool failed = false;
            try
            {
                try
                {
                    MessageReceived.Invoke(sourceUserID, informationType, info, tag);
                }
                catch
                {
                    failed = true;
                    throw;
                }
            }
            finally
            {
                viewer.CommitCustomizeInfo(recordID, failed);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendMessage(string userID, int informationType, byte[] message, string tag)
        {
            // The default fragment size leaves 200 bytes below GlobalUtil.MaxLengthOfMessage. A
            // limit of 1000000 gives fragments of 999800 bytes.
            SendMessage(userID, informationType, message, tag, GlobalUtil.MaxLengthOfMessage - 200);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendMessage(string userID, int informationType, byte[] message, string tag, int fragmentSize)
        {
            // Before Initialize, and after Close, the message is silently dropped.
            if (initialized)
            {
                customizeController.SendTaggedBlob(userID, informationType, message, tag, fragmentSize);
            }
        }
    }
}
