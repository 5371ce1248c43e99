using System;
using AVYOhv3gAfrv57OVMGM;
using Bj7joa3QEtsOnqr1PGi;
using egmMiie3siFalXw3wql;
using iq2Lyk3GttYKOvl8fGk;
using JpDKxxkzCfcQsIIy5ji;
using MvEMkjewo8IiAHdHnXL;
using o0hcuVepJdWR1ow5yaA;
using rBnyWfFvp5W0eL8itcn;
using TdZt8FexoBF9h8IemTf;
using zbY47gC8isw3SjJVe2x;

namespace Client.Session
{
	internal class ChatClient6 : SessionBase, ConnectorHost
	{
		private ESBasic.Helpers.EventSafeTrigger eventSafeTrigger = new ESBasic.Helpers.EventSafeTrigger(new ESBasic.Loggers.EmptyAgileLogger(), Resources3.StringTable.GetString(186214));

		private ConnectionEvents2.ConnectionWatcher connectionWatcher;

		private bool p2pEnabled = false;

		private object connection;

		private DetectionEngines.DetectionCycleEngine detectionEngine;

		private MessageCorrelation.ResponseCorrelator responseCorrelator;

		private Receivers2.IKeyReceiver keyReceiver;

		private FileTransferClient4.FileTransferManager fileTransferManager;

		private FileTransferEngines.FileSessionEngine fileSessionEngine;

		private bool initialized = false;

		private string password = "";

		private object connectionInterrupted;

		private object connectionRebuildStart;

		private string logDirectory = AppDomain.CurrentDomain.BaseDirectory + Resources3.StringTable.GetString(186296);

		private ESBasic.Loggers.IAgileLogger logger = null;

		private bool securityLogEnabled = false;

		private global::ChatClient6.RoomClient2 roomClient;

		private Messaging3.MessageSender2 messageSender;

		private global::Messaging.Dispatch.MessageSender2 fileSender;

		private ISessionSource sessionSource;

		private Friends.FriendsManager friendsManager;

		private bool groupRelationEnabled = false;

		private IChatClient chatClient;

		private int retryLimit = 10;

		private int timeoutSeconds = 30;

		private Socks5Proxy.Socks5Client socks5Proxy;

		private string systemToken = "";

		private string currentUserID = "";

		private SOLTADEX.Communication.Basic.AgileIPEndPoint serverEndPoint;

		private bool reconnecting = false;

		private bool autoReconnect = true;

		public event ESBasic.CbGeneric<SOLTADEX.Communication.Plus.Application.Basic.LogonResponse> RelogonCompleted;

		public event ESBasic.CbGeneric ConnectionInterrupted
		{
			add { connectionInterrupted = Delegate.Combine((Delegate)connectionInterrupted, value); }
			remove { connectionInterrupted = Delegate.Remove((Delegate)connectionInterrupted, value); }
		}

		public MessageSender.IMessageSender GetMessageSender()
		{
			return MessageRouter;
		}

		public P2PChannelManager GetP2PController()
		{
			return P2PChannel;
		}

		public SOLTADEX.Communication.Basic.AgileIPEndPoint RemoteEndPoint
		{
			get
			{
				// connection is created in Initialize, so this returns null before then.
				if (connection == null)
				{
					return null;
				}
				return ((Channels.Peers.IPeerChannel)connection).GetRemoteEndPoint();
			}
		}

		public bool Connected
		{
			get
			{
				// This returns false before Initialize has created the connection.
				if (connection == null)
				{
					return false;
				}
				return ((Connection2)connection).Connected;
			}
		}

		public string LogDirectory
		{
			get
			{
				return logDirectory;
			}
			set
			{
				logDirectory = value;
			}
		}

		public ESBasic.Loggers.IAgileLogger Logger
		{
			set
			{
				logger = value;
			}
		}

		public bool SecurityLogEnabled
		{
			get
			{
				return securityLogEnabled;
			}
			set
			{
				securityLogEnabled = value;
			}
		}

		public Client.Connection.Management.IConnectionManager Protocol
		{
			get
			{
				return roomClient;
			}
		}

		public MessageSender.IMessageSender MessageRouter
		{
			get
			{
				return messageSender;
			}
		}

		public IInitializable FriendManager
		{
			get
			{
				return fileSender;
			}
		}

		public P2PChannelManager P2PChannel
		{
			get
			{
				// p2pEnabled comes from the logon response, so this throws before logon or if the
				// server did not enable P2P.
				if (!p2pEnabled)
				{
					throw new Exception(Resources3.StringTable.GetString(185206));
				}
				// This can still be null when P2P is enabled but no P2P endpoint was available at
				// logon.
				return sessionSource;
			}
		}

		public Friends.IFriendsManager FriendChannel
		{
			get
			{
				return friendsManager;
			}
		}

		public Group.Broadcast.IGroupBroadcaster GroupChannel
		{
			get
			{
				// groupRelationEnabled is set from the logon response, so this throws until the
				// server has enabled it.
				if (!groupRelationEnabled)
				{
					throw new Exception(Resources3.StringTable.GetString(185236));
				}
				return chatClient;
			}
		}

		public int RetryLimit
		{
			get
			{
				return retryLimit;
			}
			set
			{
				// Assigning the current value is allowed after initialization. Only a different
				// value throws.
				if (initialized && value != retryLimit)
				{
					throw new Exception(Resources3.StringTable.GetString(185500));
				}
				retryLimit = value;
			}
		}

		public int TimeoutSeconds
		{
			get
			{
				return timeoutSeconds;
			}
			set
			{
				if (initialized && value != timeoutSeconds)
				{
					throw new Exception(Resources3.StringTable.GetString(185630));
				}
				timeoutSeconds = value;
			}
		}

		public Socks5Proxy.Socks5Client CryptoProvider
		{
			get
			{
				return socks5Proxy;
			}
			set
			{
				// This compares references, so after initialization only the same proxy instance
				// is accepted.
				if (initialized && (object)value != socks5Proxy)
				{
					throw new Exception(Resources3.StringTable.GetString(185772));
				}
				socks5Proxy = value;
			}
		}

		public string SystemToken
		{
			get
			{
				return systemToken;
			}
			set
			{
				systemToken = value;
			}
		}

		public string CurrentUserID
		{
			get
			{
				// initialized is set only after a successful logon, so this throws before then or
				// after a failed one.
				if (!initialized)
				{
					throw new Exception(Resources3.StringTable.GetString(185892));
				}
				return currentUserID;
			}
		}

		public SOLTADEX.Communication.Basic.AgileIPEndPoint ServerEndPoint
		{
			get
			{
				return serverEndPoint;
			}
			set
			{
				if (initialized && value != serverEndPoint)
				{
					throw new Exception(Resources3.StringTable.GetString(186006));
				}
				serverEndPoint = value;
			}
		}

		public bool IsConnectionActive
		{
			get
			{
				return ((Channels.Peers.IPeerChannel)connection).IsBusy();
			}
		}

		public bool Reconnecting
		{
			get
			{
				return reconnecting;
			}
			set
			{
				reconnecting = value;
			}
		}

		public bool AutoReconnect
		{
			get
			{
				return autoReconnect;
			}
			set
			{
				if (initialized && value != autoReconnect)
				{
					throw new Exception(Resources3.StringTable.GetString(181338));
				}
				autoReconnect = value;
			}
		}

		public SOLTADEX.Communication.Plus.Application.Basic.LogonResponse Initialize(string userID, string logonPassword, string serverIP, int serverPort, Handlers3.IRequestHandler customizeHandler)
		{
			// A logger set by the caller is kept. Otherwise logging goes to a file under
			// LogDirectory, or nowhere if LogDirectory is null.
			if (logger == null)
			{
				if (logDirectory != null)
				{
					ESBasic.Loggers.FileAgileLogger fileLogger = new ESBasic.Loggers.FileAgileLogger(logDirectory);
					// The log rolls to a new file at 1048576 bytes (1024 × 1024, 1 MiB).
					fileLogger.MaxLength4ChangeFile = 1048576L;
					logger = fileLogger;
				}
				else
				{
					logger = new ESBasic.Loggers.EmptyAgileLogger();
				}
			}
			// Until now the trigger logged to an empty logger. From here its own failures go to
			// the chosen logger.
			eventSafeTrigger.AgileLogger = logger;
			password = logonPassword;

			RemoteMessaging.RemoteMessageChannel codec = new RemoteMessaging.RemoteMessageChannel();
			EventRouting.MessageEventHub eventHub = new EventRouting.MessageEventHub();
			connection = TransportEngineFactory.CreateConnection(default(Modes.ClientKind));
			// The mode depends on the Reconnecting flag, which is read only here and for parallel
			// dispatch below.
			int correlatorMode = reconnecting ? 0 : 10;
			// timeoutSeconds is copied in at construction, so later changes would not reach the
			// correlator. That is why its setter locks after initialization.
			responseCorrelator = new MessageCorrelation.ResponseCorrelator(correlatorMode, timeoutSeconds);
			responseCorrelator.AttachConnection((ConnectionSource)connection);
			SncYnnCtHCb3HZCgaZO.IP2PChannelSession p2pChannelSession = new P2PChannels.P2PChannelSession((Channels.Peers.IPeerChannel)connection, eventHub, null);
			Channels.ClientChannel channel = new Channels.ClientChannel(responseCorrelator, p2pChannelSession);

			SOLTADEX.Communication.Plus.Application.Basic.BasicMessageTypeRoom basicRoom = new SOLTADEX.Communication.Plus.Application.Basic.BasicMessageTypeRoom();
			basicRoom.Initialize();
			SOLTADEX.Communication.Plus.Application.CustomizeInfo.CustomizeMessageTypeRoom customizeRoom = new SOLTADEX.Communication.Plus.Application.CustomizeInfo.CustomizeMessageTypeRoom();
			customizeRoom.Initialize();
			SOLTADEX.Communication.Plus.Application.FileTransfering.FileMessageTypeRoom fileRoom = new SOLTADEX.Communication.Plus.Application.FileTransfering.FileMessageTypeRoom();
			fileRoom.Initialize();
			SOLTADEX.Communication.Plus.Application.P2PSession.P2PSessionMessageTypeRoom p2pRoom = new SOLTADEX.Communication.Plus.Application.P2PSession.P2PSessionMessageTypeRoom();
			p2pRoom.Initialize();
			SOLTADEX.Communication.Plus.Application.Friends.FriendsMessageTypeRoom friendsRoom = new SOLTADEX.Communication.Plus.Application.Friends.FriendsMessageTypeRoom();
			friendsRoom.Initialize();
			SOLTADEX.Communication.Plus.Application.Group.GroupMessageTypeRoom groupRoom = new SOLTADEX.Communication.Plus.Application.Group.GroupMessageTypeRoom();
			groupRoom.Initialize();

			roomClient = new global::ChatClient6.RoomClient2();
			roomClient.CurrentRoom = basicRoom;
			roomClient.MessageChannel = channel;
			roomClient.RequestSender = codec;
			roomClient.Session = (Channels.Peers.IPeerChannel)connection;
			roomClient.SetForcedOfflineCallback(new ESBasic.CbGeneric(OnForcedOffline));
			roomClient.SetAccount(userID);
			// retryLimit is passed in here at construction, so the RetryLimit setter refuses
			// changes once initialized.
			detectionEngine = new DetectionEngines.DetectionCycleEngine(roomClient, retryLimit);

			RoomMessaging.RoomMessageProcessor basicProcessor = new RoomMessaging.RoomMessageProcessor();
			basicProcessor.Session = roomClient;
			basicProcessor.Room = basicRoom;
			basicProcessor.Channel = codec;
			basicProcessor.BusyNotifier = channel;

			messageSender = new Messaging3.MessageSender2();
			messageSender.Channel(channel);
			messageSender.Connection(codec);
			messageSender.Message(customizeRoom);
			messageSender.SetChannelName(userID);

			global::Messaging.RoomMessageProcessor customizeProcessor = new global::Messaging.RoomMessageProcessor();
			customizeProcessor.SetChannel(codec);
			customizeProcessor.SetHandler(customizeHandler);
			customizeProcessor.SetRoomType(customizeRoom);
			customizeProcessor.SetSender(channel);

			P2PSessionBridge.P2PSessionController p2pSessionController = new P2PSessionBridge.P2PSessionController(channel, codec, p2pRoom);
			// The session is begun before the router and the P2P session source are given the
			// controller.
			p2pSessionController.BeginSession(userID);

			P2PRouting.P2PMessageRouter p2pRouter = new P2PRouting.P2PMessageRouter();
			p2pRouter.SetMessageTypeRoom(p2pRoom);
			p2pRouter.SetProbeResolver(codec);
			p2pRouter.SetPeerRegistry(p2pSessionController);

			fileTransferManager = new FileTransferClient4.FileTransferManager();
			fileTransferManager.SetLogger(logger);
			fileSessionEngine = new FileTransferEngines.FileSessionEngine();
			fileSessionEngine.SetLogger(logger);
			DeviceBridge.IDeviceBridge fileCache = new Caching.Files.FileCache();
			fileCache.SetResumableSeconds(300);
			fileTransferManager.SetEngine(fileCache);
			fileSessionEngine.SetChannel(channel);
			fileSessionEngine.SetPacketFactory(codec);
			// Blocks are 1048576 bytes (1024 × 1024).
			fileSessionEngine.SetBlockSize(1048576);
			// Initialize is called last, after channel, packet factory and block size are set.
			fileSessionEngine.Initialize(userID, fileRoom.FilePackageData);

			fileSender = new global::Messaging.Dispatch.MessageSender2();
			fileSender.Logger = logger;
			fileSender.MessageRoom = fileRoom;
			fileSender.Sender = codec;
			fileSender.SetChannel(channel);
			fileSender.set_Manager(fileTransferManager);
			fileSender.set_Storage(fileSessionEngine);
			fileSender.Initialize(userID);

			MessageHandlers.PassthroughMessageHandler fileHandler = new MessageHandlers.PassthroughMessageHandler();
			fileHandler.SetMessageTypeRoom(fileRoom);
			fileHandler.SetMessageReader(codec);
			fileHandler.SetTransferSession(fileSessionEngine);
			fileHandler.SetFileSender(fileTransferManager);
			fileHandler.SetNotifier(fileSender);

			friendsManager = new Friends.FriendsManager();
			friendsManager.SetChannel(channel);
			friendsManager.SetPacketFactory(codec);
			friendsManager.SetMessageTypeRoom(friendsRoom);
			// The handler is attached before Initialize(userID).
			friendsManager.FriendOffline += new ESBasic.CbGeneric<string>(OnFriendOffline);
			friendsManager.Initialize(userID);

			Friends.FriendsMessageHandler friendsHandler = new Friends.FriendsMessageHandler();
			friendsHandler.SetPacketFactory(codec);
			friendsHandler.SetFriendsManager(friendsManager);
			friendsHandler.SetMessageTypeRoom(friendsRoom);

			chatClient = new IChatClient();
			chatClient.SetChannel(channel);
			chatClient.SetPacketFactory(codec);
			chatClient.SetMessageTypeRoom(groupRoom);
			chatClient.SetPeerChannel((Channels.Peers.IPeerChannel)connection);
			chatClient.GroupmateOffline += new ESBasic.CbGeneric<string>(OnGroupmateOffline);
			chatClient.Initialize(userID);

			GroupMessaging.GroupMessageHandler groupHandler = new GroupMessaging.GroupMessageHandler();
			groupHandler.SetRoomMessageType(groupRoom);
			groupHandler.SetChatClient(chatClient);
			groupHandler.SetMessageReader(codec);

			// Every handler listed here receives incoming messages through keyReceiver. A handler
			// left out of this array gets none.
			MessageRouting.IMessageProcessor[] processors = new MessageRouting.IMessageProcessor[6];
			processors[0] = basicProcessor;
			processors[1] = customizeProcessor;
			processors[2] = p2pRouter;
			processors[3] = fileHandler;
			processors[4] = friendsHandler;
			processors[5] = groupHandler;

			keyReceiver = new Receivers2.IKeyReceiver(processors, responseCorrelator);
			// Parallel dispatch is turned off when Reconnecting is set.
			keyReceiver.SetParallelDispatch(!reconnecting);
			keyReceiver.SetChannel(channel);
			keyReceiver.SetLogger(logger);
			keyReceiver.Initialize();

			// Each of the six message type rooms is listed once, so the property index covers all
			// of them.
			KeyAllocator.IKeyAllocator[] allocators = new KeyAllocator.IKeyAllocator[6];
			allocators[0] = basicRoom;
			allocators[1] = customizeRoom;
			allocators[2] = fileRoom;
			allocators[3] = p2pRoom;
			allocators[4] = friendsRoom;
			allocators[5] = groupRoom;

			PropertyKeyIndex.KeyedPropertyIndex propertyIndex = new PropertyKeyIndex.KeyedPropertyIndex(allocators, keyReceiver);
			propertyIndex.BuildIndex();

			ServiceBinding.ServiceBinder serviceBinder = new ServiceBinding.ServiceBinder(new global::Messaging.Routing.MessageForwarder(new global::Messaging.Handlers2.MessageRegistry(keyReceiver)), eventHub);
			serviceBinder.EsfLogger = logger;

			((ConnectionSource)connection).EsfLogger = logger;
			((Connection2)connection).SetProxy(socks5Proxy);
			((Channels.Peers.IPeerChannel)connection).SetRemoteEndPoint(new SOLTADEX.Communication.Basic.AgileIPEndPoint(serverIP, serverPort));
			((ConnectionSource)connection).SetCodec(codec);
			((ConnectionSource)connection).SetChannelHost(serviceBinder);
			((ConnectionSource)connection).SetMaxMessageLength(SOLTADEX.GlobalUtil.MaxLengthOfMessage);
			((Connection2)connection).AutoReconnect = false;
			((Connection2)connection).ConnectionInterrupted += new ESBasic.CbGeneric(OnConnectionInterrupted);
			((Connection2)connection).AddRebuildSucceededHandler(new ESBasic.CbGeneric(OnConnectionRebuildSucceeded));
			((Connection2)connection).ConnectionRebuildStart += new ESBasic.CbGeneric(OnConnectionRebuildStart);
			((ConnectionSource)connection).Initialize();

			SOLTADEX.Communication.Plus.Application.Basic.LogonResponse response = roomClient.Logon(systemToken, password);
			// On a failed logon the connection is shut down and initialized stays false, so the
			// config setters still accept new values for another attempt.
			if (response.LogonResult != SOLTADEX.Communication.Plus.Application.Basic.LogonResult.Succeed)
			{
				((ConnectionSource)connection).Shutdown();
				return response;
			}

			p2pEnabled = response.P2PEnabled;
			groupRelationEnabled = response.GroupRelationEnabled;
			if (p2pEnabled)
			{
				// Only when the server asks for it and no P2P endpoint was set, the P2P endpoint
				// is derived from the logon server's address with the port plus one. For example,
				// a server at port 4530 gives 4531.
				if (response.UseAsP2PServer && serverEndPoint == null)
				{
					SOLTADEX.Communication.Basic.AgileIPEndPoint remote = ((Channels.Peers.IPeerChannel)connection).GetRemoteEndPoint();
					serverEndPoint = new SOLTADEX.Communication.Basic.AgileIPEndPoint(remote.Address, remote.Port + 1);
				}
				// If the endpoint is still null, sessionSource stays null and P2P features are not
				// wired, even though p2pEnabled is true.
				if (serverEndPoint != null)
				{
					sessionSource = new ISessionSource();
					sessionSource.SetP2PServerEndPoint(serverEndPoint);
					sessionSource.SetLogger(logger);
					sessionSource.SetConnection((Connection2)connection);
					sessionSource.SetSessionManager(p2pSessionController);
					sessionSource.SetMessageTypeRoom(p2pRoom);
					sessionSource.P2PChannelClosed += new ESBasic.CbGeneric<Messaging4.RelayMessage>(OnP2PChannelClosed);
					sessionSource.Initialize(userID, securityLogEnabled);
					p2pChannelSession.OnError(sessionSource);
					p2pRouter.BindSession(sessionSource);
					fileSessionEngine.SetNameResolver(new UdpSessions.UdpSessionLocator(sessionSource));
					chatClient.SetP2PChannelManager(sessionSource);
				}
			}

			if (securityLogEnabled)
			{
				connectionWatcher = new ConnectionEvents2.ConnectionWatcher((Connection2)connection, roomClient, logger);
				connectionWatcher.SubscribeEvents();
			}
			detectionEngine.StartIfSpanConfigured();
			roomClient.Disconnect();
			currentUserID = userID;
			// Set only after every component is wired and logon has succeeded. From here on, the
			// config setters reject changed values and CurrentUserID can be read.
			initialized = true;
			((Connection2)connection).AutoReconnect = autoReconnect;
			return response;
		}

		/// <summary>
		/// Close is queued with BeginInvoke on a thread-pool thread rather than run inside the
		/// forced-offline callback.
		/// </summary>
		private void OnForcedOffline()
		{
			ESBasic.CbGeneric closeHandler = new ESBasic.CbGeneric(Close);
			closeHandler.BeginInvoke(null, null);
		}

		private void OnConnectionRebuildStart()
		{
			eventSafeTrigger.Action(Resources3.StringTable.GetString(186130), (Delegate)connectionRebuildStart);
		}

		/// <summary>
		/// Transfers to the user are cancelled only when the message reports IsReady.
		/// </summary>
		private void OnP2PChannelClosed(Messaging4.RelayMessage message)
		{
			if (message.IsReady)
			{
				fileTransferManager.CancelTransfers(message.DestUserID);
				fileSessionEngine.CancelTransfers(message.DestUserID);
			}
		}

		/// <summary>
		/// Runs after the transport rebuilds itself. The user must log on again with the stored
		/// token and password.
		/// </summary>
		private void OnConnectionRebuildSucceeded()
		{
			SOLTADEX.Communication.Plus.Application.Basic.LogonResponse response;
			try
			{
				response = roomClient.Logon(systemToken, password);
				// Only a successful relogon restarts detection. A rejected one turns off transport
				// auto-reconnect so no further rebuilds are attempted.
				if (response.LogonResult == SOLTADEX.Communication.Plus.Application.Basic.LogonResult.Succeed)
				{
					detectionEngine.Start();
					roomClient.Disconnect();
				}
				else
				{
					((Connection2)connection).AutoReconnect = false;
				}
				// RelogonCompleted is raised for success and rejection alike.
				eventSafeTrigger.Action<SOLTADEX.Communication.Plus.Application.Basic.LogonResponse>(Resources3.StringTable.GetString(186178), RelogonCompleted, response);
			}
			catch (Exception ex)
			{
				// An exception during relogon is reported as a Failed response carrying the
				// exception message.
				response = new SOLTADEX.Communication.Plus.Application.Basic.LogonResponse(SOLTADEX.Communication.Plus.Application.Basic.LogonResult.Failed, ex.Message, false, false, false);
				eventSafeTrigger.Action<SOLTADEX.Communication.Plus.Application.Basic.LogonResponse>(Resources3.StringTable.GetString(186178), RelogonCompleted, response);
			}
		}

		/// <summary>
		/// Transfers and detection are stopped before subscribers hear of the interruption.
		/// </summary>
		private void OnConnectionInterrupted()
		{
			try
			{
				fileTransferManager.StopAllTransfers();
				fileSessionEngine.StopAllTransfers();
				detectionEngine.Stop();
				eventSafeTrigger.Action(Resources3.StringTable.GetString(181982), (Delegate)connectionInterrupted);
			}
			catch
			{
			}
		}

		/// <summary>
		/// When a friend goes offline, transfers with them are paused, not cancelled. Their P2P
		/// channels are closed if P2P was wired.
		/// </summary>
		private void OnFriendOffline(string userID)
		{
			fileTransferManager.PauseTransfers(userID);
			fileSessionEngine.PauseTransfers(userID);
			if (sessionSource != null)
			{
				sessionSource.CloseUserChannels(userID);
			}
		}

		/// <summary>
		/// This follows the same rule as OnFriendOffline, but for group members.
		/// </summary>
		private void OnGroupmateOffline(string userID)
		{
			fileTransferManager.PauseTransfers(userID);
			fileSessionEngine.PauseTransfers(userID);
			if (sessionSource != null)
			{
				sessionSource.CloseUserChannels(userID);
			}
		}

		/// <summary>
		/// Close does nothing if Initialize never ran.
		/// </summary>
		public void Close()
		{
			if (connection == null)
			{
				return;
			}
			detectionEngine.Stop();
			responseCorrelator.Dispose();
			keyReceiver.Dispose();
			((Connection2)connection).AutoReconnect = false;
			((IDisposable)connection).Dispose();
			// The P2P channels are closed last, and only if a session source was created at logon.
			if (sessionSource == null)
			{
				return;
			}
			sessionSource.CloseAll();
		}

		public void CloseConnection()
		{
			((Connection2)connection).CloseConnection();
		}
	}
}
