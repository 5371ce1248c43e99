using System;
using System.Net;
using ESBasic;
using ESBasic.Loggers;
using SOLTADEX;
using SOLTADEX.Communication.Plus.Application.Basic;
using SOLTADEX.Communication.Plus.Application.CustomizeInfo;
using SOLTADEX.Communication.Plus.Application.FileTransfering;
using SOLTADEX.Communication.Plus.Application.P2PSession;
using SOLTADEX.Communication.Plus.Application.Friends;
using SOLTADEX.Communication.Plus.Application.Group;
using BroadcastChannel;
using Caching.Files;
using ChannelBuffering;
using ChannelBusyHandling;
using ChannelEvents;
using ChannelModels;
using ChannelSettings;
using ConnectionLogging;
using DeviceBridge;
using EventRouting;
using FileTransfer.Messaging.Handlers;
using FileTransfer2;
using FileTransferClient4;
using FriendSettings;
using Group.Broadcast;
using Groups.Members;
using InformationHandlers;
using InformationTransmit;
using KeyAllocator;
using KeyRangeSource;
using ListenerControl;
using MessageRouting;
using Messaging.Handlers2;
using Messaging.Routing;
using NameNotifier;
using NameResolution;
using Naming;
using P2PMessaging;
using PacketFactories;
using PeerSessions;
using PropertyKeyIndex;
using Relay.Client;
using RemoteMessaging;
using Security.Auth;
using ServiceBinding;
using UserAuthentication;
using UserPresence;

namespace ChatClient3
{
    /// <summary>
    /// 服务端引擎：监听端口并装配各类消息处理器。
    /// </summary>
    internal class ChatSession : AVYOhv3gAfrv57OVMGM.SessionBase, B4MBKnY12hcwYT1d1ES.SessionBase, IListener
    {
        #region Data
        private MvEMkjewo8IiAHdHnXL.ConnectionSource serverEngine;

        private OZrlLAetPlHnRbQEf8S.IChannelSender p2pChannel;

        private ConnectionEventLogger connectionEventLogger;

        private KeyedPropertyIndex keyIndex;

        private FileTransferManager fileTransferManager;

        private FileTransferEngines.FileSessionEngine fileSession;

        private bool initialized = false;

        private int logonMessageType = 0;

        private int heartBeatMessageType = 0;

        /// <summary>
        /// Read only inside Initialize, and only when no logger was supplied through
        /// SetEventLogger, so changing it after start has no effect on logging.
        /// </summary>
        private string logFilePath = AppDomain.CurrentDomain.BaseDirectory + Resources3.StringTable.GetString(186296);

        private IAgileLogger logger = null;

        private bool securityLogEnabled = false;

        private UTLvCYTm4os0bbWKDpW.P2PServer p2pServer;

        private UserListProxy userListProxy;

        private INameNotifier nameNotifier;

        private MessageRelayClient relayClient;

        private ChannelBusyHandler busyHandler;

        private int maxConnections = 30;

        private bool enabled = true;

        private int timeout = 30;

        private BYWPF8808Qcs1lINY2c.NetworkConfigInfo networkConfig;

        private IGroupMembers groupMembers;

        private c9MxJVAtphNaIwhAUan.ServerGroupHandler groupController = new c9MxJVAtphNaIwhAUan.ServerGroupHandler();

        private mgW7JVAx4qck8553ZUI.ServerFriendsHandler friendController = new mgW7JVAx4qck8553ZUI.ServerFriendsHandler();

        private string name = null;

        private bool secure = true;

        private int bufferSize = 0;

        private bool tracingEnabled = true;
        #endregion

        #region Basic properties.
        public string GetLogFilePath()
        {
            return this.logFilePath;
        }

        public void SetLogFilePath(string path)
        {
            this.logFilePath = path;
        }

        public void SetEventLogger(IAgileLogger eventLogger)
        {
            this.logger = eventLogger;
        }

        /// <summary>
        /// Read once during Initialize. A change made afterwards does not add or remove the
        /// connection event logger.
        /// </summary>
        public bool SecurityLogEnabled
        {
            get { return this.securityLogEnabled; }
            set { this.securityLogEnabled = value; }
        }

        public HHBUgYw30BcMLIXyDgn.ChatClient6 Status()
        {
            return (HHBUgYw30BcMLIXyDgn.ChatClient6)this.p2pServer;
        }

        public NES1BfUyCM84TPxKS3r.IMemberSink Codec()
        {
            return (NES1BfUyCM84TPxKS3r.IMemberSink)this.userListProxy;
        }

        public INameNotifier Transport()
        {
            return this.nameNotifier;
        }

        public void Transport(INameNotifier notifier)
        {
            this.nameNotifier = notifier;
        }

        public IInformationSender Channel()
        {
            return (IInformationSender)this.relayClient;
        }

        public aZD9dAwX2rdMd6V9hoj.IChannelEvents Formatter()
        {
            return (aZD9dAwX2rdMd6V9hoj.IChannelEvents)this.busyHandler;
        }

        public INameLookup Handler()
        {
            return (INameLookup)this.keyIndex;
        }

        public int MaxConnections()
        {
            return this.maxConnections;
        }

        /// <summary>
        /// Every locked setter allows the same value again after start and throws only when the
        /// value would change. The lock holds because Initialize passes these values into handlers
        /// it builds, so a later change could not reach them.
        /// </summary>
        public void MaxConnections(int value)
        {
            if (this.initialized && value != this.maxConnections)
            {
                throw new Exception(Resources3.StringTable.GetString(207246));
            }
            this.maxConnections = value;
        }

        public bool Enabled()
        {
            return this.enabled;
        }

        public void Enabled(bool value)
        {
            if (this.initialized && value != this.enabled)
            {
                throw new Exception(Resources3.StringTable.GetString(207382));
            }
            this.enabled = value;
        }

        public int Timeout()
        {
            return this.timeout;
        }

        public void Timeout(int value)
        {
            if (this.initialized && value != this.timeout)
            {
                throw new Exception(Resources3.StringTable.GetString(185630));
            }
            this.timeout = value;
        }

        public BYWPF8808Qcs1lINY2c.NetworkConfigInfo GetCurrentUser()
        {
            return this.networkConfig;
        }

        /// <summary>
        /// The lock compares references. Passing the same instance again after start is accepted,
        /// but an equal copy throws.
        /// </summary>
        public void Handler(BYWPF8808Qcs1lINY2c.NetworkConfigInfo config)
        {
            if (this.initialized && !object.ReferenceEquals(config, this.networkConfig))
            {
                throw new Exception(Resources3.StringTable.GetString(207514));
            }
            this.networkConfig = config;
        }

        public IGroupMembers GetUserInfo()
        {
            return this.groupMembers;
        }

        public void Encoder(IGroupMembers members)
        {
            if (this.initialized && !object.ReferenceEquals(members, this.groupMembers))
            {
                throw new Exception(Resources3.StringTable.GetString(207632));
            }
            this.groupMembers = members;
        }

        /// <summary>
        /// Returns null when no group members were supplied. Without them the group controller is
        /// not offered to callers.
        /// </summary>
        public IGroupBroadcaster Settings()
        {
            if (this.groupMembers == null)
            {
                return null;
            }
            return (IGroupBroadcaster)this.groupController;
        }

        /// <summary>
        /// Returns null until a network config is set, matching the config the friend controller
        /// receives during Initialize.
        /// </summary>
        public IFriendSettings Options()
        {
            if (this.networkConfig == null)
            {
                return null;
            }
            return (IFriendSettings)this.friendController;
        }

        public string Name()
        {
            return this.name;
        }

        public void Name(string value)
        {
            if (this.initialized && value != this.name)
            {
                throw new Exception(Resources3.StringTable.GetString(207748));
            }
            this.name = value;
        }

        public bool Secure()
        {
            return this.secure;
        }

        public void Secure(bool value)
        {
            if (this.initialized && value != this.secure)
            {
                throw new Exception(Resources3.StringTable.GetString(207872));
            }
            this.secure = value;
        }

        public int BufferSize()
        {
            return this.bufferSize;
        }

        public void BufferSize(int value)
        {
            if (this.initialized && value != this.bufferSize)
            {
                throw new Exception(Resources3.StringTable.GetString(207992));
            }
            this.bufferSize = value;
        }

        public bool IsTracingEnabled()
        {
            return this.tracingEnabled;
        }

        public void SetTracingEnabled(bool value)
        {
            if (this.initialized && value != this.IsTracingEnabled())
            {
                throw new Exception(Resources3.StringTable.GetString(208122));
            }
            this.tracingEnabled = value;
        }

        /// <summary>
        /// These members go through serverEngine, which exists only after Initialize. Before that
        /// they throw NullReferenceException.
        /// </summary>
        public int Backlog()
        {
            return ((OP1MvbPXtT8S2keIwUZ.IPeerConnection)this.serverEngine).GetBacklog();
        }

        public int ConnectionCount()
        {
            return ((OP1MvbPXtT8S2keIwUZ.IPeerConnection)this.serverEngine).GetConnectionCount();
        }

        public int Port
        {
            get { return this.serverEngine.Port; }
        }

        public int SessionCount()
        {
            return ((Protocols.ProtocolSessionBase)this.serverEngine).ConnectionCount;
        }
        #endregion

        #region Initialize
        /// <summary>
        /// Without a verifier, the default UserVerifier is used.
        /// </summary>
        public void Initialize(int port, Handlers3.IRequestHandler customizeHandler)
        {
            this.Initialize(port, customizeHandler, null);
        }

        /// <summary>
        /// 初始化并启动服务端引擎。
        /// </summary>
        public void Initialize(int port, Handlers3.IRequestHandler customizeHandler, IUserVerifier2 userVerifier)
        {
            // A logger supplied through SetEventLogger wins. Otherwise a file logger is used when
            // a path is set, and an empty logger when the path is null. This runs first because
            // every component below captures this.logger.
            if (this.logger == null)
            {
                if (this.logFilePath != null)
                {
                    FileAgileLogger fileLogger = new FileAgileLogger(this.logFilePath);
                    // Rolls to a new file at 1048576 bytes, which is 1 MB.
                    fileLogger.MaxLength4ChangeFile = 1048576L;
                    this.logger = fileLogger;
                }
                else
                {
                    this.logger = new EmptyAgileLogger();
                }
            }

            RemoteMessageChannel packetFactory = new RemoteMessageChannel();
            MessageEventHub eventHub = new MessageEventHub();
            this.serverEngine = (MvEMkjewo8IiAHdHnXL.ConnectionSource)o0hcuVepJdWR1ow5yaA.TransportEngineFactory.CreateServerEngine(Modes.ClientKind.Stream);

            #region Message type rooms
            BasicMessageTypeRoom basicRoom = new BasicMessageTypeRoom();
            basicRoom.Initialize();
            // IsMessageValid compares against these two values. Before Initialize both are 0.
            this.logonMessageType = basicRoom.Logon;
            this.heartBeatMessageType = basicRoom.HeartBeat;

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

            // One index over all six rooms, so message types from every feature can be looked up
            // in one place.
            this.keyIndex = new KeyedPropertyIndex(new IKeyAllocator[] { basicRoom, customizeRoom, fileRoom, p2pRoom, friendsRoom, groupRoom }, null);
            this.keyIndex.BuildIndex();
            #endregion

            #region User manager
            this.p2pServer = new UTLvCYTm4os0bbWKDpW.P2PServer();
            // ReplaceOld, with the connection limit taken from maxConnections at this point.
            this.p2pServer.SetConnectionMode(tEycRJwSWBNKmD0bpCm.ConnectionMode.ReplaceOld);
            this.p2pServer.SetMaxUsers(this.maxConnections);
            this.p2pServer.SetLogger(this.logger);
            this.p2pServer.SetEngine((OP1MvbPXtT8S2keIwUZ.IPeerConnection)this.serverEngine);
            this.p2pServer.Initialize();
            HHBUgYw30BcMLIXyDgn.ChatClient6 userManager = (HHBUgYw30BcMLIXyDgn.ChatClient6)this.p2pServer;

            this.userListProxy = new UserListProxy(userManager);
            NES1BfUyCM84TPxKS3r.IMemberSink memberSink = (NES1BfUyCM84TPxKS3r.IMemberSink)this.userListProxy;
            #endregion

            #region Sender
            PeerSender peerSender = new PeerSender();
            peerSender.SetEndPointResolver(userManager);
            peerSender.SetSessionLookup(eventHub);
            peerSender.SetTransport((IBroadcastChannel)this.serverEngine);
            peerSender.SetLogger(this.logger);
            #endregion

            #region Basic handler
            cRtLuqZGMZ2vkgnCMrb.ServerBasicHandler basicHandler = new cRtLuqZGMZ2vkgnCMrb.ServerBasicHandler();
            basicHandler.SetUserLoggedOnHandler(new CbGeneric<string, IPEndPoint>(this.OnUserEndPoint));
            basicHandler.SetRoom(basicRoom);
            basicHandler.SetPacketFactory(packetFactory);
            basicHandler.SetUserManager(userManager);
            basicHandler.SetAutoRespondHeartBeat(this.enabled);
            basicHandler.SetSender(peerSender);
            // A null verifier or null customize handler falls back to a default instance, so these
            // handlers always receive a non-null collaborator.
            basicHandler.SetVerifier(userVerifier ?? new UserVerifier());
            basicHandler.SetMemberSink(memberSink);
            // Tells the basic handler whether group support is present, based on whether group
            // members were set before start.
            basicHandler.SetGroupEnabled(this.groupMembers != null);
            basicHandler.SetUseAsP2PServer(this.secure);
            basicHandler.SetTracingEnabled(this.tracingEnabled);
            basicHandler.CheckSettings();
            // The basic handler doubles as the name notifier. Transport() exposes it, and
            // Transport(notifier) can replace the field without affecting the handler already
            // wired.
            this.nameNotifier = basicHandler;
            #endregion

            #region Customize info
            MessageRelayClient relay = new MessageRelayClient();
            relay.SetMessageCodec(packetFactory);
            relay.SetServerHandler(customizeHandler ?? new InformationQueryHandler());
            relay.SetCustomizeMessageType(customizeRoom);
            relay.SetOutboundChannel(peerSender);
            relay.SetUserRoom(userManager);
            // Timeout is passed as seconds, taken from the timeout setting at start.
            relay.SetTimeoutSeconds(this.timeout);
            relay.SetOnlineUserList(memberSink);
            relay.Initialize();
            this.relayClient = relay;
            #endregion

            #region P2P session
            // This handler serves the main port and, when secure is set, the second port as well.
            P2PMessageHandler p2pHandler = new P2PMessageHandler();
            p2pHandler.SetMessageTypes(p2pRoom);
            p2pHandler.SetSession(packetFactory);
            p2pHandler.SetChannel(peerSender);
            p2pHandler.SetPeerRegistry(userManager);
            p2pHandler.SetUserDirectory(memberSink);
            #endregion

            #region File transfering
            this.fileTransferManager = new FileTransferManager();
            this.fileTransferManager.SetLogger(this.logger);

            this.fileSession = new FileTransferEngines.FileSessionEngine();
            this.fileSession.SetLogger(this.logger);

            IDeviceBridge fileCache = new FileCache();
            fileCache.SetResumableSeconds(300);
            this.fileTransferManager.SetEngine(fileCache);

            this.fileSession.SetChannel(peerSender);
            this.fileSession.SetPacketFactory(packetFactory);
            this.fileSession.SetBlockSize(1048576);
            this.fileSession.SetNameResolver(new BufferedChannel(2048));
            this.fileSession.Initialize(Resources3.StringTable.GetString(152308), fileRoom.FilePackageData);

            this.busyHandler = new ChannelBusyHandler();
            FileTransferBase fileTransfer = (FileTransferBase)this.busyHandler;
            fileTransfer.Logger = this.logger;
            fileTransfer.set_Storage((OXIISy9AoK2dxJibNnW.IFileSession)this.fileSession);
            fileTransfer.MessageRoom = fileRoom;
            fileTransfer.set_Manager((JB2QgY98DNrk4Z4FZtB.IFileManager)this.fileTransferManager);
            fileTransfer.Sender = packetFactory;
            this.busyHandler.SetChannel(peerSender);
            fileTransfer.RegisterTransferHandlers(Resources3.StringTable.GetString(152308));

            MessageRouting2.MessageRouter fileRouter = new MessageRouting2.MessageRouter();
            FileTransferHandler fileHandler = fileRouter;
            fileHandler.SetMessageTypeRoom(fileRoom);
            fileRouter.SetChannel(peerSender);
            fileHandler.SetMessageReader(packetFactory);
            fileHandler.SetTransferSession((OXIISy9AoK2dxJibNnW.IFileSession)this.fileSession);
            fileHandler.SetFileSender((JB2QgY98DNrk4Z4FZtB.IFileManager)this.fileTransferManager);
            fileHandler.SetNotifier(fileTransfer);

            // Subscribed only after the file components exist, so the handler can pause that
            // user's transfers on disconnect.
            this.p2pServer.SomeOneDisconnected += new CbGeneric<PeerSession, Closing.CloseReason>(this.P2PServer_SomeOneDisconnected);
            #endregion

            #region Friends
            // networkConfig may still be null here when no config was set before start.
            this.friendController.SetRelations(this.networkConfig);
            this.friendController.SetRoom(friendsRoom);
            this.friendController.SetMemberSink(memberSink);
            this.friendController.SetPacketFactory(packetFactory);
            this.friendController.SetSender(peerSender);
            this.friendController.SetUserManager(userManager);
            this.friendController.Initialize();
            #endregion

            #region Group
            this.groupController.SetRoom(groupRoom);
            this.groupController.SetPacketFactory(packetFactory);
            this.groupController.SetSender(peerSender);
            this.groupController.SetUserManager(userManager);
            this.groupController.SetGroupMembers(this.groupMembers);
            this.groupController.SetMemberSink(memberSink);
            this.groupController.Initialize();
            #endregion

            #region Service binder
            // The registry gets exactly these six processors, one per message-type room.
            IMessageProcessor[] processors = new IMessageProcessor[6];
            processors[0] = basicHandler;
            processors[1] = relay;
            processors[2] = fileRouter;
            processors[3] = p2pHandler;
            processors[4] = (IMessageProcessor)this.friendController;
            processors[5] = (IMessageProcessor)this.groupController;

            ServiceBinder binder = new ServiceBinder(new MessageForwarder(new MessageRegistry(processors)), eventHub);
            binder.EsfLogger = this.logger;
            #endregion

            bool expired = DateTime.Now > DateTime.Parse(Resources3.StringTable.GetString(187744));

            #region Server engine
            ((OP1MvbPXtT8S2keIwUZ.IPeerConnection)this.serverEngine).SetMessageFilter(this);
            this.serverEngine.EsfLogger = this.logger;
            this.serverEngine.SetBindingAddress(this.name);
            this.serverEngine.SetPort(port);
            this.serverEngine.AssignMaxMessageLength(GlobalUtil.MaxLengthOfMessage);
            this.serverEngine.AssignCodec(packetFactory);
            this.serverEngine.imethod_16(binder);
            if (expired)
            {
                this.serverEngine.imethod_16(new wAwV5tZi2Ko9lg2Ka5b.jtvGvoZVNWg1wq0XFRw());
            }

            ((OP1MvbPXtT8S2keIwUZ.IPeerConnection)this.serverEngine).SetWriteTimeout(GlobalUtil.WriteTimeoutInSecs <= 0 ? -1 : GlobalUtil.WriteTimeoutInSecs * 1000);
            ((OP1MvbPXtT8S2keIwUZ.IPeerConnection)this.serverEngine).SetReceiveBufferSize(this.bufferSize);
            // The write timeout configured just above maps zero or negative WriteTimeoutInSecs to
            // -1, and otherwise to milliseconds, so 5 becomes 5000. All engine settings are
            // applied before this call starts the engine.
            this.serverEngine.Initialize();
            #endregion

            if (this.securityLogEnabled)
            {
                // Created only when SecurityLogEnabled was true at start. It observes connection
                // events from the user manager.
                this.connectionEventLogger = new ConnectionEventLogger(userManager, new SecurityFileLogger(this.logger));
                this.connectionEventLogger.SubscribeEvents();
            }

            if (this.secure)
            {
                // The second port is always the main port plus one, so 9000 also opens 9001. It
                // shares the packet factory and P2P handler, takes its mode from the main engine,
                // and has its own security logging turned off.
                this.p2pChannel = this.CreateP2PChannel(port + 1, packetFactory, p2pHandler, this.logger);
                ((IChannelSettings)this.p2pChannel).Options().SecurityLogEnabled = false;
            }

            // Set last, so the setting locks only engage once every step above has succeeded. If
            // any step throws, the flag stays false.
            this.initialized = true;
        }

        /// <summary>
        /// Callback for the basic handler. It records on the engine which user ID belongs to an
        /// endpoint.
        /// </summary>
        private void OnUserEndPoint(string userID, IPEndPoint endPoint)
        {
            ((OP1MvbPXtT8S2keIwUZ.IPeerConnection)this.serverEngine).SetUserID(endPoint, userID);
        }

        private void P2PServer_SomeOneDisconnected(PeerSession session, Closing.CloseReason reason)
        {
            if (this.fileTransferManager != null)
            {
                // Keyed by user ID. Both the transfer manager and the file session drop that
                // user's activity when the peer disconnects.
                this.fileTransferManager.PauseTransfers(session.UserID);
                this.fileSession.PauseTransfers(session.UserID);
            }
        }

        /// <summary>
        /// The second port's binder routes only to the P2P handler and passes a null handler where
        /// the main binder passes the event hub.
        /// </summary>
        private OZrlLAetPlHnRbQEf8S.IChannelSender CreateP2PChannel(int port, IPacketFactory packetFactory, P2PMessageHandler p2pHandler, IAgileLogger channelLogger)
        {
            OZrlLAetPlHnRbQEf8S.IChannelSender channel = (OZrlLAetPlHnRbQEf8S.IChannelSender)o0hcuVepJdWR1ow5yaA.TransportEngineFactory.CreateUdpEngine();
            MvEMkjewo8IiAHdHnXL.ConnectionSource source = (MvEMkjewo8IiAHdHnXL.ConnectionSource)channel;

            ((IChannelSettings)channel).Enabled(true);
            source.SetPort(port);
            ((IChannelSettings)channel).Mode(this.serverEngine.GetMode());
            source.AssignCodec((Sessions5.ChannelCodec)packetFactory);
            source.EsfLogger = channelLogger;
            source.imethod_16(new ServiceBinder(new MessageForwarder(new MessageRegistry(p2pHandler)), null));
            source.Initialize();
            return channel;
        }
        #endregion

        #region Close
        /// <summary>
        /// Disposes only what Initialize created. Before Initialize both fields are null and
        /// nothing happens. The initialized flag is left as it is.
        /// </summary>
        public void Close()
        {
            if (this.serverEngine != null)
            {
                ((IDisposable)this.serverEngine).Dispose();
            }

            if (this.p2pChannel != null)
            {
                ((IDisposable)this.p2pChannel).Dispose();
            }
        }
        #endregion

        #region 安全控制
        /// <summary>
        /// 未登录的连接只允许发送登录消息与心跳消息。
        /// </summary>
        public bool IsMessageValid(IPEndPoint endPoint, hElZLiYPUlBM6wl8Otn.ChannelRequestType requestType, IPacket packet)
        {
            // Only connections that have not logged on are filtered. Every other request type
            // passes unchecked.
            if (requestType != hElZLiYPUlBM6wl8Otn.ChannelRequestType.NotLoggedOn)
            {
                return true;
            }

            int messageType = packet.Header.MessageType;
            // Logon and heartbeat are the only types accepted before logon. Anything else is
            // logged with its endpoint and type, then rejected.
            if (messageType == this.logonMessageType || messageType == this.heartBeatMessageType)
            {
                return true;
            }

            this.logger.LogWithTime(string.Format(Resources3.StringTable.GetString(208234), endPoint, messageType));
            return false;
        }
        #endregion
    }
}
