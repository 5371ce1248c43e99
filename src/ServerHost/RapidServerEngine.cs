using System;
using System.Net;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.Loggers;
using ESFramework.Server;
using ESFramework.Server.UserManagement;
using ESPlus;
using ESPlus.Advanced;
using ESPlus.Core;
using ESPlus.Rapid;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Server;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.CustomizeInfo.Server;
using ESPlus.Application.FileTransfering;
using ESPlus.Application.FileTransfering.Server;
using ESPlus.Application.Friends;
using ESPlus.Application.Friends.Server;
using ESPlus.Application.Group;
using ESPlus.Application.Group.Server;
using ESPlus.Application.P2PSession;
using App.Controllers;
using BasicServer;
using Channels;
using jWHKAXjAxZvRtEph3G9;
using Diagnostics;
using uRIdgTLYPVFGItpNCOC;
using FileDelivery;
using FileTransferServer;
using FriendsServer;
using GroupServer;
using HandlerWrappers;
using Gd2hs95etX3hlMJpr7p;
using JIS3ud5HZBuQCsj430w;
using Messaging.Lobby;
using Messaging.Sessions;
using Messaging10;
using Messaging5;
using PacketContract;
using PeerRelay;
using PlatformUsers;
using ProviderFactories;
using NuPAhaXBypueGCKKEYp;
using Serialization4;
using Server.Nodes;
using ServiceHosting;
using ServiceRouting;
using jUBfQg5CPgKw2mmws1h;
using StateManagement;
using Subscriptions;
using UserLogging;
using UserRegistry;

namespace ServerHost
{
    /// <summary>
    /// SOCKET引擎。
    /// </summary>
    internal partial class RapidServerEngine : IRapidEngine, IRapidServerEngine, IServerHost
    {
        private object tcpServerEngine = null;
        private IP2PServer p2pEngine = null;
        private UserConnectionLogger userConnectionLogger = null;
        private RoomServiceMatcher serviceTypeNameMatcher = null;
        private FileTransferService.FileTransferManager fileTransferManager = null;
        private FileDeliveryHandler fileDeliveryHandler = null;
        private BasicHandlers basicHandlers = null;
        private bool initialized = false;
        private int logonMessageType = 0;
        private int heartBeatMessageType = 0;
        private AdvancedController advancedController = null;
        private string logFilePath = null;
        private IAgileLogger logger = null;
        private bool securityLogEnabled = false;

        private ServerUserManager userManager = null;
        private IPlatformUserManager platformUserManager = null;
        private IBasicController basicController = null;
        private CustomizeServer.CustomizeServerController customizeController = null;
        private FileTransferController fileController = null;
        private int heartBeatFrequencyInSecs = 30;
        private bool autoRespondHeartBeat = false;
        private int waitResponseTimeoutInSecs = 30;
        private IFriendsManager friendsManager = null;
        private IGroupManager groupManager = null;
        private GroupServerController groupController = null;
        private FriendsServerController friendsController = null;
        private string iPAddressBinding = null;
        private bool useAsP2PServer = true;
        private bool notifyEnabled = true;

        public event CbGeneric<string, int, byte[], string> MessageReceived;

        public RapidServerEngine()
        {
            basicHandlers = new BasicHandlers();
            advancedController = new AdvancedController();
            logFilePath = AppDomain.CurrentDomain.BaseDirectory + Resources3.StringTable.GetString(186296);
            groupController = new GroupServerController();
            friendsController = new FriendsServerController();

            RegisterInstance(this);

            // Construction fails if another process already holds the instance name built from the
            // string table and StateHolder.InstanceTag, so two engines with the same tag cannot
            // run at once.
            if (ApplicationHelper.IsAppInstanceExist(Resources3.StringTable.GetString(210276) + StateHolder.InstanceTag))
            {
                throw new Exception(Resources3.StringTable.GetString(210290));
            }
        }

        /// <summary>
        /// Before Initialize there is no transport, which counts as stopped.
        /// </summary>
        public bool IsStopped()
        {
            if (tcpServerEngine == null)
            {
                return true;
            }
            return ((SessionBase)tcpServerEngine).IsStopped();
        }

        public IAdvancedController Advanced
        {
            get { return advancedController; }
        }

        public string LogFilePath
        {
            get { return logFilePath; }
            set { logFilePath = value; }
        }

        public int WriteTimeoutInSecs
        {
            get { return advancedController.WriteTimeoutInSecs; }
            set { advancedController.WriteTimeoutInSecs = value; }
        }

        public IAgileLogger Logger
        {
            set { logger = value; }
        }

        public bool SecurityLogEnabled
        {
            get { return securityLogEnabled; }
            set { securityLogEnabled = value; }
        }

        public IUserManager UserManager
        {
            get { return userManager; }
        }

        public IPlatformUserManager PlatformUserManager
        {
            get { return platformUserManager; }
        }

        public IBasicController BasicController
        {
            get { return basicController; }
            set { basicController = value; }
        }

        public ICustomizeController CustomizeController
        {
            get { return customizeController; }
        }

        public IFileController FileController
        {
            get { return fileController; }
        }

        public IServiceTypeNameMatcher ServiceTypeNameMatcher
        {
            get { return serviceTypeNameMatcher; }
        }

        /// <summary>
        /// These settings are read once by Initialize and then frozen. After Initialize, assigning
        /// a different value throws, and assigning the same value is accepted. Close clears the
        /// flag so they can change again.
        /// </summary>
        public int HeartbeatTimeoutInSecs
        {
            get { return heartBeatFrequencyInSecs; }
            set
            {
                if (initialized && value != heartBeatFrequencyInSecs)
                {
                    throw new Exception(Resources3.StringTable.GetString(207246));
                }
                heartBeatFrequencyInSecs = value;
            }
        }

        public bool AutoRespondHeartBeat
        {
            get { return autoRespondHeartBeat; }
            set
            {
                if (initialized && value != autoRespondHeartBeat)
                {
                    throw new Exception(Resources3.StringTable.GetString(207382));
                }
                autoRespondHeartBeat = value;
            }
        }

        public int WaitResponseTimeoutInSecs
        {
            get { return waitResponseTimeoutInSecs; }
            set
            {
                if (initialized && value != waitResponseTimeoutInSecs)
                {
                    throw new Exception(Resources3.StringTable.GetString(185630));
                }
                waitResponseTimeoutInSecs = value;
            }
        }

        public IFriendsManager FriendsManager
        {
            get { return friendsManager; }
            set
            {
                if (initialized && value != friendsManager)
                {
                    throw new Exception(Resources3.StringTable.GetString(207514));
                }
                friendsManager = value;
            }
        }

        public IGroupManager GroupManager
        {
            get { return groupManager; }
            set
            {
                if (initialized && value != groupManager)
                {
                    throw new Exception(Resources3.StringTable.GetString(207632));
                }
                groupManager = value;
            }
        }

        public IGroupController GroupController
        {
            // The group controller is always built and initialized, but it is exposed only when a
            // group manager was assigned before Initialize.
            get { return groupManager == null ? null : groupController; }
        }

        public IFriendsController FriendsController
        {
            get { return friendsManager == null ? null : friendsController; }
        }

        public string IPAddressBinding
        {
            get { return iPAddressBinding; }
            set
            {
                if (initialized && value != iPAddressBinding)
                {
                    throw new Exception(Resources3.StringTable.GetString(207748));
                }
                iPAddressBinding = value;
            }
        }

        public bool UseAsP2PServer
        {
            get { return useAsP2PServer; }
            set
            {
                if (initialized && value != useAsP2PServer)
                {
                    throw new Exception(Resources3.StringTable.GetString(207872));
                }
                useAsP2PServer = value;
            }
        }

        public bool GetNotifyEnabled()
        {
            return notifyEnabled;
        }

        public void SetNotifyEnabled(bool enabled)
        {
            if (initialized && enabled != GetNotifyEnabled())
            {
                throw new Exception(Resources3.StringTable.GetString(208122));
            }
            notifyEnabled = enabled;
        }

        public int ConnectionCount
        {
            // Valid only after Initialize. Before that tcpServerEngine is null and the cast member
            // access throws NullReferenceException. Port and ServerID behave the same way.
            get { return ((PortListener)tcpServerEngine).ConnectionCount; }
        }

        public int MaxConnectionCount
        {
            get { return int.MaxValue; }
        }

        public int Port
        {
            get { return ((IPeerConnection)tcpServerEngine).Port; }
        }

        public string ServerID
        {
            get { return ((IServerNode)tcpServerEngine).ServerID; }
        }

        public void Initialize(int port, ICustomizeHandler customizeHandler)
        {
            Initialize(port, customizeHandler, null);
        }

        public void Initialize(int port, ICustomizeHandler customizeHandler, IBasicHandler basicHandler)
        {
            // An explicitly assigned Logger wins. Otherwise a file logger with
            // MaxLength4ChangeFile of 1,048,576 bytes is used, or a no-op logger when LogFilePath
            // was set to null.
            if (logger == null)
            {
                if (logFilePath != null)
                {
                    FileAgileLogger fileLogger = new FileAgileLogger(logFilePath);
                    fileLogger.MaxLength4ChangeFile = 1024 * 1024;
                    logger = fileLogger;
                }
                else
                {
                    logger = new EmptyAgileLogger();
                }
            }

            ContractSerializer contractSerializer = new ContractSerializer();
            SubscriptionHub subscriptionHub = new SubscriptionHub();
            // A single transport object is cast to PortListener, IPeerConnection, IServerNode,
            // SessionBase and IDisposable throughout, so whatever CreateHandler returns must
            // implement all of them.
            tcpServerEngine = InstanceFactory.CreateHandler(ChannelHandle.Tcp);

            #region 消息类型
            // Each room must be initialized before its type values are read. Logon and heartbeat
            // types are kept for the pre-logon filter in AllowMessage.
            BasicMessageTypeRoom smtr_Basic = new BasicMessageTypeRoom();
            smtr_Basic.Initialize();
            logonMessageType = smtr_Basic.Logon;
            heartBeatMessageType = smtr_Basic.HeartBeat;
            CustomizeMessageTypeRoom smtr_Customize = new CustomizeMessageTypeRoom();
            smtr_Customize.Initialize();
            FileMessageTypeRoom smtr_filetransfer = new FileMessageTypeRoom();
            smtr_filetransfer.Initialize();
            P2PSessionMessageTypeRoom smtr_P2PSession = new P2PSessionMessageTypeRoom();
            smtr_P2PSession.Initialize();
            FriendsMessageTypeRoom smtr_friends = new FriendsMessageTypeRoom();
            smtr_friends.Initialize();
            GroupMessageTypeRoom smtr_group = new GroupMessageTypeRoom();
            smtr_group.Initialize();
            #endregion

            serviceTypeNameMatcher = new RoomServiceMatcher(new IMessageTypeRoom[] {
                smtr_Basic, smtr_Customize, smtr_filetransfer, smtr_P2PSession, smtr_friends, smtr_group
            }, null);
            // The name map is rebuilt only after all six rooms are registered in the constructor
            // call.
            serviceTypeNameMatcher.RebuildNameMap();

            userManager = new ServerUserManager();
            // A repeated logon with the same user ID runs in ReplaceOld mode.
            userManager.RelogonMode = RelogonMode.ReplaceOld;
            // The heartbeat timeout is copied here once, which is why its setter is frozen after
            // Initialize.
            userManager.SetHeartbeatTimeout(heartBeatFrequencyInSecs);
            userManager.SetLogger(logger);
            userManager.SetListener((PortListener)tcpServerEngine);
            userManager.Initialize();
            platformUserManager = new ServerPlatformUserManager(userManager);

            UserMessageSender messageSender = new UserMessageSender();
            messageSender.UserManager = userManager;
            messageSender.MessageRouter = subscriptionHub;
            messageSender.EndPointSender = (IServerNode)tcpServerEngine;
            messageSender.Logger = logger;

            // A null handler is replaced by an empty one so the controller always has a handler to
            // call.
            if (basicHandler == null)
            {
                basicHandler = new EmptyBasicHandler();
            }

            BasicServerController basicServerController = new BasicServerController();
            basicServerController.SetCloseConnectionHandler(new CbGeneric<string, IPEndPoint>(CloseConnection));
            basicServerController.SetMessageTypeRoom(smtr_Basic);
            basicServerController.SetChannelProvider(contractSerializer);
            basicServerController.SetUserManager(userManager);
            basicServerController.SetAutoRespondHeartBeat(autoRespondHeartBeat);
            basicServerController.SetMessageSender(messageSender);
            // With diagnostics on, basicHandlers stands in for the real handler and forwards to
            // it. The real handlers are only handed over by SetInnerHandlers at the end of
            // Initialize.
            basicServerController.SetBasicHandler(advancedController.DiagnosticsEnabled ? basicHandlers : basicHandler);
            basicServerController.SetPlatformUserManager(platformUserManager);
            basicServerController.SetGroupEnabled(groupManager != null);
            basicServerController.SetUseAsP2PServer(useAsP2PServer);
            basicServerController.SetNotifyEnabled(notifyEnabled);
            basicServerController.Initialize();
            basicController = basicServerController;

            if (customizeHandler == null)
            {
                customizeHandler = new EmptyCustomizeHandler();
            }

            CustomizeServer.CustomizeServerController customizeServer = new CustomizeServer.CustomizeServerController();
            customizeServer.SetMessageTransport(contractSerializer);
            customizeServer.SetLogger(logger);
            customizeServer.SetCustomizeHandler(advancedController.DiagnosticsEnabled ? basicHandlers : customizeHandler);
            customizeServer.SetMessageTypeRoom(smtr_Customize);
            customizeServer.SetChannelSender(messageSender);
            customizeServer.SetUserManager(userManager);
            customizeServer.SetDefaultTimeout(waitResponseTimeoutInSecs);
            customizeServer.SetPlatformUserManager(platformUserManager);
            customizeServer.AddBlobHandler(new CbGeneric<string, int, byte[], string>(OnCustomizeMessage));
            customizeServer.Configure(advancedController.CustomizeInfoHandleMode, advancedController.QueueWorkerThreadCount);
            // The diagnostics viewer is attached only when diagnostics are enabled, otherwise null
            // is passed.
            advancedController.Attach((PortListener)tcpServerEngine, advancedController.DiagnosticsEnabled ? basicHandlers.GetDiagnosticsViewer() : null, customizeServer.GetMessageDispatcher());
            customizeController = customizeServer;

            RoomMessageRouter roomMessageRouter = new RoomMessageRouter();
            roomMessageRouter.RoomMessageTypes = smtr_P2PSession;
            roomMessageRouter.SessionHandler = contractSerializer;
            roomMessageRouter.MessageSender = messageSender;
            roomMessageRouter.UserManager = userManager;
            roomMessageRouter.PlatformUserManager = platformUserManager;
            roomMessageRouter.Logger = logger;

            #region 文件传送
            fileTransferManager = new FileTransferService.FileTransferManager();
            fileTransferManager.SetLogger(logger);
            fileDeliveryHandler = new FileDeliveryHandler();
            fileDeliveryHandler.SetLogger(logger);
            ResumedItemRegistry resumedItemRegistry = new ResumedItemRegistry();
            resumedItemRegistry.TTL4ResumedFileItem = advancedController.TempFile4ResumedTTL;
            fileTransferManager.SetResumeStore(resumedItemRegistry);
            fileDeliveryHandler.SetMessageSender(messageSender);
            fileDeliveryHandler.SetChannelProvider(contractSerializer);
            fileDeliveryHandler.SetBlockSize(1024 * 1024);
            fileDeliveryHandler.SetFileSender(new FileTransfer4.FileSender(2048));
            // The transfer key string passed here must match the one given to
            // fileController.SetTransferKey below, since both read the same string table entry.
            fileDeliveryHandler.Initialize(Resources3.StringTable.GetString(152308), smtr_filetransfer.FilePackageData);

            fileController = new FileTransferController();
            fileController.SetLogger(logger);
            fileController.SetNotifier(fileDeliveryHandler);
            fileController.SetMessageTypeRoom(smtr_filetransfer);
            fileController.SetSession(fileTransferManager);
            fileController.SetChannelProvider(contractSerializer);
            fileController.SetMessageChannel(messageSender);
            fileController.SetTransferKey(Resources3.StringTable.GetString(152308));

            MessageRelay fileMessageRelay = new MessageRelay();
            fileMessageRelay.SetMessageTypeRoom(smtr_filetransfer);
            fileMessageRelay.MessageSender = messageSender;
            fileMessageRelay.SetDecoder(contractSerializer);
            fileMessageRelay.SetNotifier(fileDeliveryHandler);
            fileMessageRelay.SetSession(fileTransferManager);
            fileMessageRelay.SetController(fileController);
            #endregion

            // On any disconnect, that user's file transfers are stopped and cancelled.
            userManager.SomeOneDisconnected += new CbGeneric<UserData, DisconnectedType>(OnSomeOneDisconnected);

            // friendsManager may be null here. The FriendsController property then returns null,
            // though the controller is still initialized.
            friendsController.SetFriendsManager(advancedController.DiagnosticsEnabled ? basicHandlers : friendsManager);
            friendsController.SetMessageTypeRoom(smtr_friends);
            friendsController.SetPlatformUserManager(platformUserManager);
            friendsController.SetChannelProvider(contractSerializer);
            friendsController.SetMessageSender(messageSender);
            friendsController.SetUserManager(userManager);
            friendsController.Initialize();

            groupController.SetMessageTypeRoom(smtr_group);
            groupController.SetChannelProvider(contractSerializer);
            groupController.SetMessageSender(messageSender);
            groupController.SetUserManager(userManager);
            groupController.SetGroupManager(advancedController.DiagnosticsEnabled ? basicHandlers : groupManager);
            groupController.SetPlatformUserManager(platformUserManager);
            groupController.Initialize();

            Catalog.IMessageHandler[] messageHandlers = new Catalog.IMessageHandler[] {
                basicServerController, customizeServer, fileMessageRelay, roomMessageRouter, friendsController, groupController
            };

            Delivery.DeliveryAgent deliveryAgent = new Delivery.DeliveryAgent(
                new MessageProcessing.MessageHandler(new ItemRegistry.ItemIndex(messageHandlers)),
                subscriptionHub);
            deliveryAgent.SetLogger(logger);

            // The cut-off date comes from the string table and is compared with local time.
            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // parse, which aborts Initialize before the listener is configured.
            bool expired = DateTime.Now > DateTime.Parse(Resources3.StringTable.GetString(187744));

            #region 引擎设置，并开始监听。
            PortListener portListener = (PortListener)tcpServerEngine;
            IPeerConnection connection = (IPeerConnection)tcpServerEngine;
            portListener.SetHost(this);
            connection.SetLogger(logger);
            connection.SetRemoteHost(iPAddressBinding);
            connection.SetPort(port);
            connection.SetReceiveBufferSize(GlobalUtil.MaxLengthOfMessage);
            connection.SetSettings(contractSerializer);
            connection.SetState(deliveryAgent);
            // Past the cut-off, this replaces the delivery agent set just above. The port still
            // opens and accepts connections, but received traffic goes to NullEventHandler instead
            // of the message handlers.
            if (expired)
            {
                connection.SetState(new NullEventHandler());
            }
            connection.SocketSendBuffSize = advancedController.SocketSendBuffSize;
            // Zero or negative means -1 is passed. Otherwise seconds become milliseconds, e.g. 30
            // gives 30000.
            portListener.SetWriteTimeout(advancedController.WriteTimeoutInSecs <= 0 ? -1 : advancedController.WriteTimeoutInSecs * 1000);
            portListener.MaxChannelCacheSize = advancedController.MaxChannelCacheSize;
            portListener.IdleFlag = advancedController.IdleFlag;
            portListener.AsynConnectionEvent = advancedController.AsynConnectionEvent;
            connection.Initialize();
            #endregion

            // Read at Initialize time only, so enabling it later has no effect until the next
            // Initialize.
            if (securityLogEnabled)
            {
                userConnectionLogger = new UserConnectionLogger(userManager, new SecurityFileLogger(logger));
                userConnectionLogger.SubscribeToUserEvents();
            }

            if (useAsP2PServer)
            {
                // The relay listens on the next port up, e.g. 4530 gives 4531, so port must be
                // below 65535 and port + 1 must be free.
                p2pEngine = CreateP2PServer(port + 1);
            }

            // This runs after connection.Initialize has started listening, so the diagnostics
            // wrappers get their inner handlers only once the port is already open.
            basicHandlers.SetInnerHandlers(customizeHandler, basicHandler, groupManager, friendsManager);
            // Set last, so if any earlier step throws, the frozen settings stay writable.
            initialized = true;
        }

        private void OnCustomizeMessage(string sourceUserID, int informationType, byte[] info, string tag)
        {
            // With no subscriber the message is dropped and no diagnostics record is made.
            if (MessageReceived == null)
            {
                return;
            }

            if (!advancedController.DiagnosticsEnabled)
            {
                MessageReceived(sourceUserID, informationType, info, tag);
                return;
            }

            CustomizeInfoViewer viewer = basicHandlers.GetDiagnosticsViewer();
            // The record is registered before the subscriber runs and is always committed in
            // finally with the failure flag. The exception itself is rethrown to the caller.
            int record = viewer.RegisterInfoRecord(informationType, InformationStyle.DirectByRapidEngine);
            bool failed = false;
            try
            {
                MessageReceived(sourceUserID, informationType, info, tag);
            }
            catch
            {
                failed = true;
                throw;
            }
            finally
            {
                viewer.CommitCustomizeInfo(record, failed);
            }
        }

        private void CloseConnection(string reason, IPEndPoint remoteEndPoint)
        {
            ((PortListener)tcpServerEngine).CloseConnection(remoteEndPoint, reason);
        }

        private void OnSomeOneDisconnected(UserData user, DisconnectedType disconnectedType)
        {
            // Returns when file transfer has not been set up.
            if (fileTransferManager == null)
            {
                return;
            }
            fileTransferManager.DisruptDestOfflineProjects(user.UserID);
            fileDeliveryHandler.CancelUserTransfers(user.UserID);
        }

        /// <summary>
        /// 创建一个新的IP2PServer实例。
        /// </summary>
        private IP2PServer CreateP2PServer(int port)
        {
            PeerRelayHost relayHost = new PeerRelayHost();
            relayHost.Initialize(port);
            return relayHost;
        }

        public void Close()
        {
            // The fields are not cleared, so after Close IsStopped asks the disposed transport
            // rather than returning true from the null check.
            if (tcpServerEngine != null)
            {
                ((IDisposable)tcpServerEngine).Dispose();
            }
            if (p2pEngine != null)
            {
                p2pEngine.Dispose();
            }
            initialized = false;
        }

        public bool AllowMessage(IPEndPoint remoteIPEndPoint, ConnectionState state, IPacketContract message)
        {
            if (state != ConnectionState.NotLogon)
            {
                return true;
            }

            IMessageEnvelope header = message.Header;
            // Before logon, only logon, heartbeat and message type 100 get through. Logged-on
            // connections skip this filter entirely.
            bool allowed = header.MessageType == logonMessageType
                || header.MessageType == heartBeatMessageType
                || header.MessageType == 100;
            if (!allowed)
            {
                // Every rejected packet is logged with endpoint, message type, claimed user ID and
                // client type as a number. The logger is non-null only after Initialize.
                string text = string.Format(Resources3.StringTable.GetString(210430), remoteIPEndPoint, header.MessageType, header.UserID, (int)header.GetClientType());
                logger.LogWithTime(text);
            }
            return allowed;
        }

        public void SendMessage(string userID, int informationType, byte[] info, string tag)
        {
            // The default fragment size leaves 200 bytes under GlobalUtil.MaxLengthOfMessage, e.g.
            // a maximum of 1,000,000 gives 999,800.
            SendMessage(userID, informationType, info, tag, GlobalUtil.MaxLengthOfMessage - 200);
        }

        public void SendMessage(string userID, int informationType, byte[] info, string tag, int fragmentSize)
        {
            // Before Initialize or after Close, the message is silently discarded.
            if (initialized)
            {
                customizeController.SendTaggedBlob(userID, informationType, info, tag, fragmentSize);
            }
        }
    }
}
