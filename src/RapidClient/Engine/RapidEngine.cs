using System;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.Loggers;
using ESFramework;
using ESFramework.Engine.Tcp.Passive;
using ESPlus;
using ESPlus.Core;
using ESPlus.Rapid;
using ESPlus.Application;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Passive;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.CustomizeInfo.Passive;
using ESPlus.Application.FileTransfering;
using ESPlus.Application.FileTransfering.Passive;
using ESPlus.Application.Friends;
using ESPlus.Application.Friends.Passive;
using ESPlus.Application.Group;
using ESPlus.Application.Group.Passive;
using ESPlus.Application.P2PSession;
using ESPlus.Application.P2PSession.Passive;
using Resources3;
using Subscriptions;
using Serialization4;
using App.CustomizeMessaging;
using App.GroupMessaging;
using SessionClient;
using P2PMessageHandling;
using FileTransferService;
using NuPAhaXBypueGCKKEYp;
using Ng11xE5yMUEenitIjOy;
using MessagePassThrough;
using ebIml4uqFfkWAc9pYIl;
using SWHk0tLWWByp2gtCTd0;
using Messaging7;
using Messaging5;
using Delivery;
using MessageProcessing;
using ItemRegistry;
using ServiceRouting;
using CycleEngineHost;
using BasicClient;
using ClientSession;
using ProviderFactories;
using jWHKAXjAxZvRtEph3G9;
using P2PFileSending;
using FileOutters;
using CustomizeClient;
using FriendsClient;
using FriendsMessaging;
using BasicMessaging;
using P2PClient;
using Dispatching;
using MessageDispatch;
using Outbound;
using FileSendingControl;

namespace RapidClient.Engine
{
    /// <summary>
    /// Client engine. Initialize builds every messaging component, connects and logs on; the
    /// handlers below keep transfers, heartbeats and relogon in step with the connection.
    /// </summary>
    internal class RapidEngine : IRapidEngine, IRapidPassiveEngine
    {
        #region 构造函数们

        public RapidEngine()
        {
            // Default log path in the application base directory. Setting LogFilePath to null
            // before Initialize selects the empty logger instead.
            _logFilePath = AppDomain.CurrentDomain.BaseDirectory + @"Log.txt";
            StressTesting = false;
            this.AutoReconnect = true;
        }

        #endregion

        #region IRapidEngine 成员

        #region 事件

        /// <summary>
        /// Starts with an empty logger; Initialize points it at the engine's logger.
        /// </summary>
        private EventSafeTrigger _eventSafeTrigger = new EventSafeTrigger(new EmptyAgileLogger(), "事件安全触发器");
        private CbGeneric _connectionInterrupted;
        private CbGeneric _connectionRebuildStart;

        public event CbGeneric<LogonResponse> RelogonCompleted;

        public event CbGeneric<String, Int32, Byte[], String> MessageReceived;

        public event CbGeneric ConnectionInterrupted
        {
            add { _connectionInterrupted += value; }
            remove { _connectionInterrupted -= value; }
        }

        public event CbGeneric ConnectionRebuildStart
        {
            add { _connectionRebuildStart += value; }
            remove { _connectionRebuildStart -= value; }
        }

        /// <summary>
        /// Raised for blobs that arrive through the customize processor.
        /// </summary>
        private void OnMessageReceived(string senderID, int type, byte[] data, string tag)
        {
            if (MessageReceived != null)
            {
                MessageReceived(senderID, type, data, tag);
            }
        }

        #endregion

        private ClientConnection _tcpClient;
        private ResponseTracker _responseTracker;
        private KeySink _keySink;
        private EngineHeartbeat _heartBeatManager;
        private ConnectionWatcher _connectionWatcher;
        private FileTransferManager _fileTransferManager;
        private FileSendingManager _fileSendingManager;
        private IAgileLogger _agileLogger;
        private Boolean _initialize;
        private Boolean _p2PEnabled;
        private Boolean _groupRelationEnabled;
        private string _password = "";

        /// <summary>
        /// Null until Initialize has created the connection.
        /// </summary>
        public AgileIPE ServerAddress
        {
            get
            {
                if (_tcpClient == null)
                {
                    return null;
                }
                return _tcpClient.GetMode();
            }
        }

        public Boolean Connected
        {
            get { return _tcpClient != null && _tcpClient.IsConnected(); }
        }

        private string _logFilePath;
        public string LogFilePath
        {
            get
            {
                return _logFilePath;
            }
            set
            {
                _logFilePath = value;
            }
        }

        public ESBasic.Loggers.IAgileLogger Logger
        {
            set { _agileLogger = value; }
        }

        private Boolean _securityLogEnabled;
        public Boolean SecurityLogEnabled
        {
            get
            {
                return _securityLogEnabled;
            }
            set
            {
                _securityLogEnabled = value;
            }
        }

        #region Application对象
        private BasicOutterClient _basicRouter;
        public IBasicOutter BasicOutter
        {
            get { return _basicRouter; }
        }

        private CustomizeOutterClient _customizeRouter;
        public ICustomizeOutter CustomizeOutter
        {
            get { return _customizeRouter; }
        }

        private FileOutterClient _fileRouter;
        public IFileOutter FileOutter
        {
            get { return _fileRouter; }
        }

        private P2PControllerClient _p2PSessionRouter;
        public IP2PController P2PController
        {
            // Throws unless the last successful logon reported P2P enabled. It can still return
            // null when no P2P server address was known at logon.
            get
            {
                if (!_p2PEnabled)
                {
                    throw new Exception("没有使用P2P通信功能");
                }
                return _p2PSessionRouter;
            }
        }

        private FriendsOutterClient _friendsRouter;
        public IFriendsOutter FriendsOutter
        {
            get { return _friendsRouter; }
        }

        private GroupNotifier _groupRouter;
        public IGroupOutter GroupOutter
        {
            get
            {
                // Throws unless the last successful logon reported group relations enabled.
                if (!_groupRelationEnabled)
                {
                    throw new Exception("没有使用群通信功能");
                }
                return _groupRouter;
            }
        }

        #endregion

        private int _heartBeatSpanInSecs = 10;
        public int HeartBeatSpanInSecs
        {
            get
            {
                return _heartBeatSpanInSecs;
            }
            set
            {
                // These settings are read only once, inside Initialize, so they are frozen after a
                // successful logon. Assigning the current value again is allowed. After a failed
                // logon _initialize stays false and they remain writable.
                if (_initialize && value != _heartBeatSpanInSecs)
                {
                    throw new Exception("引擎初始化之后,禁止修改该属性");
                }
                _heartBeatSpanInSecs = value;
            }
        }

        private int _waitResponseTimeoutInSecs = 30;
        public int WaitResponseTimeoutInSecs
        {
            get
            {
                return _waitResponseTimeoutInSecs;
            }
            set
            {
                if (_initialize && value != _waitResponseTimeoutInSecs)
                {
                    throw new Exception("引擎初始化之后,禁止修改该属性");
                }
                _waitResponseTimeoutInSecs = value;
            }
        }

        private Sock5ProxyInfo _sock5ProxyInfo;
        public Sock5ProxyInfo Sock5ProxyInfo
        {
            get
            {
                return _sock5ProxyInfo;
            }
            set
            {
                if (_initialize && value != _sock5ProxyInfo)
                {
                    throw new Exception("引擎初始化之后,禁止修改该属性");
                }
                _sock5ProxyInfo = value;
            }
        }

        private String _systemToken = "";
        public string SystemToken
        {
            get { return _systemToken; }
            set { _systemToken = value; }
        }

        private string _userName = "";
        public string CurrentUserID
        {
            get
            {
                // The user ID is stored only after a successful logon. Before that this throws.
                if (!_initialize)
                {
                    throw new Exception("引擎还未初始化");
                }
                return _userName;
            }
        }

        private AgileIPE _p2pServerAddress;
        public AgileIPE P2PServerAddress
        {
            get
            {
                return _p2pServerAddress;
            }
            set
            {
                if (_initialize && value != _p2pServerAddress)
                {
                    throw new Exception("引擎初始化之后,禁止修改该属性！");
                }
                _p2pServerAddress = value;
            }
        }

        /// <summary>
        /// Requires Initialize to have run; _tcpClient is null before it.
        /// </summary>
        public bool ChannelIsBusy
        {
            get
            {
                return _tcpClient.ChannelIsBusy;
            }
        }

        private Boolean _stressTesting;
        public Boolean StressTesting
        {
            get
            {
                return _stressTesting;
            }
            // No freeze guard here, but the value is read only inside Initialize (tracker argument
            // and queue switch). Later changes have no effect on the running engine.
            set
            {
                _stressTesting = value;
            }
        }

        private Boolean _autoReconnect;
        public Boolean AutoReconnect
        {
            get
            {
                return _autoReconnect;
            }
            set
            {
                if (_initialize && value != _autoReconnect)
                {
                    throw new Exception("引擎初始化之后,禁止修改该属性");
                }
                _autoReconnect = value;
            }
        }

        #region Advanced选项

        private AdvancedOptions _advanced = new AdvancedOptions();//造一个默认值
        public AdvancedOptions Advanced
        {
            get { return _advanced; }
        }
        #endregion

        #endregion

        #region initialize
        public LogonResponse Initialize(string userName, string password, string serverIP, int serverPort, ICustomizeHandler customizeHandler)
        {
            #region  日志系统
            // A logger assigned through Logger wins. Otherwise a file logger at LogFilePath is
            // used, or an empty logger when the path is null.
            if (_agileLogger == null)
            {
                if (_logFilePath != null)
                {
                    FileAgileLogger fileLogger = new FileAgileLogger(_logFilePath);
                    // Rolls to a new file at 1 MB (1024 * 1024 bytes).
                    fileLogger.MaxLength4ChangeFile = 1024 * 1024;   //限定日志文件的大小
                    _agileLogger = fileLogger;
                }
                else
                {
                    _agileLogger = new EmptyAgileLogger();
                }
            }

            _eventSafeTrigger.AgileLogger = _agileLogger;
            #endregion

            // Kept so that OnConnectionRebuildSucceed can log on again with the same credentials.
            _password = password;
            ContractSerializer contractSerializer = new ContractSerializer();
            SubscriptionHub subscriptionHub = new SubscriptionHub();

            #region 通道与应答
            _tcpClient = InstanceFactory.CreateSerializer(default(ChannelHandle));
            _responseTracker = new ResponseTracker(_stressTesting ? 0 : 10, _waitResponseTimeoutInSecs);
            _responseTracker.SetConnection(_tcpClient);
            IMessageDispatcher dispatcher = new MessageDispatcher(_tcpClient, subscriptionHub, null);
            OutboundChannel outboundChannel = new OutboundChannel(_responseTracker, dispatcher);
            #endregion

            #region 消息类型表
            BasicMessageTypeRoom basicRoom = new BasicMessageTypeRoom();
            basicRoom.Initialize();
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
            #endregion

            #region 基础功能
            _basicRouter = new BasicOutterClient();
            _basicRouter.Room = basicRoom;
            _basicRouter.Channel = outboundChannel;
            _basicRouter.Transport = contractSerializer;
            _basicRouter.Listener = _tcpClient;
            _basicRouter.SetForcedOfflineHandler(new CbGeneric(OnForcedOffline));
            _basicRouter.SetUserName(userName);

            // The interval is captured here, which is why HeartBeatSpanInSecs is frozen after
            // Initialize.
            _heartBeatManager = new EngineHeartbeat(_basicRouter, _heartBeatSpanInSecs);

            BasicMessageHandler basicMessageHandler = new BasicMessageHandler();
            basicMessageHandler.SetBasicOutter(_basicRouter);
            basicMessageHandler.SetMessageTypeRoom(basicRoom);
            basicMessageHandler.SetChannelProvider(contractSerializer);
            basicMessageHandler.SetChannel(_tcpClient);
            basicMessageHandler.SetSender(outboundChannel);
            #endregion

            #region 自定义信息
            _customizeRouter = new CustomizeOutterClient();
            _customizeRouter.SetSender(outboundChannel);
            _customizeRouter.SetChannelProvider(contractSerializer);
            _customizeRouter.SetMessageTypeRoom(customizeRoom);
            _customizeRouter.SetCurrentUserID(userName);

            CustomizeMessageProcessor customizeProcessor = new CustomizeMessageProcessor();
            customizeProcessor.SetGateway(contractSerializer);
            customizeProcessor.SetCustomizeHandler(customizeHandler);
            customizeProcessor.SetMessageTypeRoom(customizeRoom);
            customizeProcessor.SetSender(outboundChannel);
            customizeProcessor.AddBlobReceivedHandler(new CbGeneric<string, int, byte[], string>(OnMessageReceived));
            #endregion

            #region P2P会话
            P2PSessionChannel p2pSessionChannel = new P2PSessionChannel(outboundChannel, contractSerializer, p2pRoom);
            p2pSessionChannel.SetSessionKey(userName);

            P2PSessionMessageHandler p2pMessageHandler = new P2PSessionMessageHandler();
            p2pMessageHandler.SetMessageTypeRoom(p2pRoom);
            p2pMessageHandler.SetMessageDecoder(contractSerializer);
            p2pMessageHandler.SetUserDataStore(p2pSessionChannel);
            #endregion

            #region 文件传送
            _fileTransferManager = new FileTransferManager();
            _fileTransferManager.SetLogger(_agileLogger);

            _fileSendingManager = new FileSendingManager();
            _fileSendingManager.SetLogger(_agileLogger);

            ResumableTransferBase resumedItemRegistry = new ResumedItemRegistry();
            // Advanced is read here, so its options must be set before Initialize.
            resumedItemRegistry.TTL4ResumedFileItem = _advanced.TempFile4ResumedTTL;
            _fileTransferManager.SetResumeStore(resumedItemRegistry);

            _fileSendingManager.SetSender(outboundChannel);
            _fileSendingManager.SetChannelProvider(contractSerializer);
            // 1024 * 1024 = 1 MB per buffer.
            _fileSendingManager.SetBufferSize(1024 * 1024);
            _fileSendingManager.Initialize(userName, fileRoom.FilePackageData);

            _fileRouter = new FileOutterClient();
            _fileRouter.SetLogger(_agileLogger);
            _fileRouter.SetMessageTypeRoom(fileRoom);
            _fileRouter.SetChannelProvider(contractSerializer);
            _fileRouter.SetSender(outboundChannel);
            _fileRouter.SetTransferSession(_fileTransferManager);
            _fileRouter.SetNotifier(_fileSendingManager);
            _fileRouter.Initialize(userName);

            PassThroughMessageHandler fileMessageHandler = new PassThroughMessageHandler();
            fileMessageHandler.SetMessageTypeRoom(fileRoom);
            fileMessageHandler.SetDecoder(contractSerializer);
            fileMessageHandler.SetNotifier(_fileSendingManager);
            fileMessageHandler.SetSession(_fileTransferManager);
            fileMessageHandler.SetController(_fileRouter);
            #endregion

            #region 好友
            _friendsRouter = new FriendsOutterClient();
            _friendsRouter.SetSender(outboundChannel);
            _friendsRouter.SetChannelProvider(contractSerializer);
            _friendsRouter.SetMessageTypeRoom(friendsRoom);
            _friendsRouter.FriendOffline += new CbGeneric<string>(OnFriendOffline);
            _friendsRouter.SetCurrentUserID(userName);

            FriendsMessageHandler friendsMessageHandler = new FriendsMessageHandler();
            friendsMessageHandler.SetChannelProvider(contractSerializer);
            friendsMessageHandler.SetFriendsOutter(_friendsRouter);
            friendsMessageHandler.SetMessageTypeRoom(friendsRoom);
            #endregion

            #region 群组
            _groupRouter = new GroupNotifier();
            _groupRouter.SetSender(outboundChannel);
            _groupRouter.SetChannelProvider(contractSerializer);
            _groupRouter.SetMessageTypeRoom(groupRoom);
            _groupRouter.SetChannel(_tcpClient);
            _groupRouter.GroupmateOffline += new CbGeneric<string>(OnGroupmateOffline);
            _groupRouter.SetCurrentUserID(userName);

            GroupMessageHandler groupMessageHandler = new GroupMessageHandler();
            groupMessageHandler.SetMessageTypeRoom(groupRoom);
            groupMessageHandler.SetGroupNotifier(_groupRouter);
            groupMessageHandler.SetMessageReader(contractSerializer);
            #endregion

            #region 消息输入路由
            // One inbound handler per message type room built above.
            Catalog.IMessageHandler[] messageHandlers = new Catalog.IMessageHandler[6];
            messageHandlers[0] = basicMessageHandler;
            messageHandlers[1] = customizeProcessor;
            messageHandlers[2] = p2pMessageHandler;
            messageHandlers[3] = fileMessageHandler;
            messageHandlers[4] = friendsMessageHandler;
            messageHandlers[5] = groupMessageHandler;

            _keySink = new KeySink(messageHandlers, _responseTracker);
            _keySink.SetQueueEnabled(!_stressTesting);
            _keySink.SetSender(outboundChannel);
            _keySink.SetLogger(_agileLogger);
            _keySink.Initialize();
            #endregion

            #region 消息输出路由
            IMessageTypeRoom[] messageRooms = new IMessageTypeRoom[6];
            messageRooms[0] = basicRoom;
            messageRooms[1] = customizeRoom;
            messageRooms[2] = fileRoom;
            messageRooms[3] = p2pRoom;
            messageRooms[4] = friendsRoom;
            messageRooms[5] = groupRoom;

            RoomServiceMatcher roomServiceMatcher = new RoomServiceMatcher(messageRooms, _keySink);
            roomServiceMatcher.RebuildNameMap();

            DeliveryAgent deliveryAgent = new DeliveryAgent(new MessageHandler(new ItemIndex(_keySink)), subscriptionHub);
            deliveryAgent.SetLogger(_agileLogger);
            #endregion

            #region 连接
            _tcpClient.SetLogger(_agileLogger);
            _tcpClient.Sock5ProxyInfo = _sock5ProxyInfo;
            _tcpClient.SetMode(new AgileIPE(serverIP, serverPort));
            _tcpClient.SetSettings(contractSerializer);
            _tcpClient.SetState(deliveryAgent);
            _tcpClient.SetReceiveBufferSize(GlobalUtil.MaxLengthOfMessage);
            // Reconnect stays off while logging on. The configured AutoReconnect is restored only
            // after a successful logon at the end of Initialize, so a failed logon leaves it off.
            _tcpClient.AutoReconnect = false;
            // Advanced gives seconds; the connection takes milliseconds, e.g. 5 s -> 5000.
            _tcpClient.SetWriteTimeout(_advanced.WriteTimeoutInSecs * 1000);
            _tcpClient.SocketSendBuffSize = _advanced.SocketSendBuffSize;
            _tcpClient.ConnectionInterrupted += new CbGeneric(OnConnectionInterrupted);
            _tcpClient.SetConnectionRebuildSucceedHandler(new CbGeneric(OnConnectionRebuildSucceed));
            _tcpClient.ConnectionRebuildStart += new CbGeneric(OnConnectionRebuildStart);
            _tcpClient.Initialize();
            #endregion

            // The cast requires the basic router to return a LogonFullResponse; any other type
            // throws InvalidCastException.
            LogonFullResponse response = _basicRouter.Logon(_systemToken, _password);
            if (response.LogonResult != LogonResult.Succeed)
            {
                // On failure the connection is still started and the response returned.
                // _initialize stays false and the P2P and group flags keep their previous values.
                _tcpClient.Start();
                return response;
            }

            // Must come before the P2P and heartbeat setup below, which use the logged-on
            // connection.
            _tcpClient.OnLogonSucceeded();
            _p2PEnabled = response.P2PEnabled;
            _groupRelationEnabled = response.GroupRelationEnabled;

            if (_p2PEnabled)
            {
                // Only when the server offers itself as P2P server and no address was configured.
                // The main server's host is used with the port plus one, e.g. port 4530 -> 4531.
                if (response.UseAsP2PServer && _p2pServerAddress == null)
                {
                    _p2pServerAddress = new AgileIPE(this.ServerAddress.Host, this.ServerAddress.Port + 1);
                }

                // If P2P is enabled but no address is known, _p2PSessionRouter stays null.
                // Dispatcher, file sending and group notifier are then never given a P2P sender.
                if (_p2pServerAddress != null)
                {
                    _p2PSessionRouter = new P2PControllerClient();
                    _p2PSessionRouter.SetP2PServerAddress(_p2pServerAddress);
                    _p2PSessionRouter.SetLogger(_agileLogger);
                    _p2PSessionRouter.SetConnection(_tcpClient);
                    _p2PSessionRouter.SetUserDirectory(p2pSessionChannel);
                    _p2PSessionRouter.SetMessageTypeRoom(p2pRoom);
                    _p2PSessionRouter.P2PChannelClosed += new CbGeneric<P2PChannelState>(OnP2PChannelClosed);
                    _p2PSessionRouter.Initialize(userName, _securityLogEnabled);
                    dispatcher.SetP2PSender(_p2PSessionRouter);
                    p2pMessageHandler.AttachConnection(_p2PSessionRouter);
                    _fileSendingManager.SetFileSender(new FileSendingParasProvider(_p2PSessionRouter));
                    _groupRouter.SetP2PController(_p2PSessionRouter);
                }
            }

            // The connection watcher exists only when security logging is enabled.
            if (_securityLogEnabled)
            {
                _connectionWatcher = new ConnectionWatcher(_tcpClient, _basicRouter, _agileLogger);
                _connectionWatcher.WireEvents();
            }

            // Heartbeats start and one goes out at once, before the engine is marked initialized.
            _heartBeatManager.StartIfDue();
            _basicRouter.SendHeartBeatMessage();
            this._userName = userName;
            // Set last so that the frozen setters still accept values while Initialize runs.
            _initialize = true;
            _tcpClient.AutoReconnect = _autoReconnect;
            return response;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Close is queued on a thread-pool thread instead of running inside the forced-offline
        /// notification.
        /// </summary>
        private void OnForcedOffline()
        {
            CbGeneric cb = new CbGeneric(this.Close);
            cb.BeginInvoke(null, null);
        }

        private void OnConnectionRebuildStart()
        {
            _eventSafeTrigger.Action(StringTable.GetString(186130), _connectionRebuildStart);
        }

        private void OnP2PChannelClosed(P2PChannelState state)
        {
            // Only a reliable channel closure aborts the transfer projects with that peer.
            if (state.Reliable)
            {
                _fileTransferManager.DisruptP2PClosedProjects(state.DestUserID);
                _fileSendingManager.DisruptP2PClosedProjects(state.DestUserID);
            }
        }

        private void OnConnectionRebuildSucceed()
        {
            // Relogon reuses the token and password from Initialize. RelogonCompleted is raised on
            // every path, including exceptions.
            try
            {
                LogonResponse response = _basicRouter.Logon(_systemToken, _password);
                if (response.LogonResult == LogonResult.Succeed)
                {
                    _tcpClient.OnLogonSucceeded();
                    _heartBeatManager.StartIfDue();
                    _basicRouter.SendHeartBeatMessage();
                }
                else
                {
                    // A rejected relogon turns reconnect off regardless of the configured
                    // AutoReconnect, so no further rebuild attempts follow.
                    _tcpClient.AutoReconnect = false;
                }
                _eventSafeTrigger.Action<LogonResponse>(StringTable.GetString(186178), this.RelogonCompleted, response);
            }
            catch (Exception ex)
            {
                // An exception is reported as a Failed response carrying the exception message.
                LogonFullResponse failedResponse = new LogonFullResponse(LogonResult.Failed, ex.Message, false, false, false);
                _eventSafeTrigger.Action<LogonResponse>(StringTable.GetString(186178), this.RelogonCompleted, failedResponse);
            }
        }

        private void OnConnectionInterrupted()
        {
            // Aborts transfers in both directions and stops heartbeats before raising the event.
            // Exceptions are swallowed so the connection's notification never fails.
            try
            {
                _fileTransferManager.DisruptSelfOfflineProjects();
                _fileSendingManager.DisruptSelfOfflineProjects();
                _heartBeatManager.StopEngine();
                _eventSafeTrigger.Action(StringTable.GetString(181982), _connectionInterrupted);
            }
            catch { }
        }

        /// <summary>
        /// Friend and groupmate going offline get the same treatment: their transfers are aborted
        /// and any P2P channel to them is closed.
        /// </summary>
        private void OnFriendOffline(string userID)
        {
            _fileTransferManager.DisruptDestOfflineProjects(userID);
            _fileSendingManager.DisruptDestOfflineProjects(userID);
            if (_p2PSessionRouter != null)
            {
                _p2PSessionRouter.CloseP2PChannel(userID);
            }
        }

        private void OnGroupmateOffline(string userID)
        {
            _fileTransferManager.DisruptDestOfflineProjects(userID);
            _fileSendingManager.DisruptDestOfflineProjects(userID);
            if (_p2PSessionRouter != null)
            {
                _p2PSessionRouter.CloseP2PChannel(userID);
            }
        }
        #endregion

        #region Closeable 成员
        public void Close()
        {
            // No-op before Initialize.
            if (_tcpClient == null)
            {
                return;
            }

            _heartBeatManager.StopEngine();
            _responseTracker.Dispose();
            _keySink.Dispose();
            // Reconnect is turned off before disposing, so the dispose does not start a rebuild.
            _tcpClient.AutoReconnect = false;
            _tcpClient.Dispose();

            if (_p2PSessionRouter != null)
            {
                _p2PSessionRouter.Dispose();
            }
        }

        public void CloseConnection(bool attemptReconnect)
        {
            // Requires Initialize to have run. Passing true keeps reconnect enabled for this
            // close.
            _tcpClient.CloseConnection(attemptReconnect);
        }
        #endregion

        #region 发送消息
        public void SendMessage(String receiverName, int type, byte[] msg, String tag)
        {
            // The default package length reserves 200 bytes below GlobalUtil.MaxLengthOfMessage.
            this.SendMessage(receiverName, type, msg, tag, GlobalUtil.MaxLengthOfMessage - 200);
        }

        public void SendMessage(String receiverName, int type, byte[] msg, String tag, int maxPackageDataLen)
        {
            _customizeRouter.SendMessage(receiverName, type, msg, tag, maxPackageDataLen);
        }

        /// <summary>
        /// Returns at once; the send runs on a thread-pool thread. resultHandler may be null. It
        /// receives true if the send did not throw and false on any exception, with state passed
        /// back unchanged.
        /// </summary>
        public void SendMessage(string receiverName, int type, byte[] msg, string tag, int maxPackageDataLen, ResultHandler resultHandler, Object state)
        {
            CbGeneric<string, int, byte[], string, int, ResultHandler, object> cb = new CbGeneric<string, int, byte[], string, int, ResultHandler, object>(SendMessageInsureSucess);
            cb.BeginInvoke(receiverName, type, msg, tag, maxPackageDataLen, resultHandler, state, null, null);
        }

        private void SendMessageInsureSucess(string receiverName, int type, byte[] msg, string tag, int maxPackageDataLen, ResultHandler resultHandler, Object state)
        {
            try
            {
                this.SendMessage(receiverName, type, msg, tag, maxPackageDataLen);
                if (resultHandler != null)
                {
                    resultHandler(true, state);
                }
            }
            catch (Exception)
            {
                if (resultHandler != null)
                {
                    resultHandler(false, state);
                }
            }
        }
        #endregion
    }
}
