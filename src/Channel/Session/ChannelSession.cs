using System;
using System.Collections.Generic;
using System.Threading;
using ESBasic;
using ESBasic.Collections;
using ESBasic.Helpers;
using ESBasic.Loggers;
using SOLTADEX;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Application.Basic;
using SOLTADEX.Contracts;
using SOLTADEX.Paint.Messages;
using SOLTADEX.Passive;
using SOLTADEX.Passive.MicroMessages;
using Broadcasting;
using Client.Session;
using DynamicGroupHandlers;
using GroupChat2;
using Handlers3;
using InformationHandling;
using ObjectSerialization;
using Paint.Broadcasting;
using Resources3;
using Serialization3;
using A4vhSRD7f94A0v5rD7a;
using CTYNoQ3Deio7eapSpvL;
using Bj7joa3QEtsOnqr1PGi;

namespace Channel.Session
{
    /// <summary>
    /// Client side of one logged-on connection. Most outgoing calls check whether the target is the
    /// current user; if so, they go straight to mediaSession or to a local event and never touch
    /// the network. Incoming traffic reaches HandleInformation and HandleQuery, and each remote
    /// request sent here has a matching branch there.
    /// </summary>
    internal class ChannelSession : IRequestHandler, IInformationHandler
    {
        public event CbGeneric<string, MultimediaDeviceType, byte, byte, byte[]> VideoFrameReceived;
        public event CbGeneric<string, byte[]> AudioDataReceived;
        public event CbGeneric<string, MultimediaDeviceType> DeviceStatusChanged;
        public event CbGeneric<string, MultimediaDeviceType, int, byte[]> CommandReceived;
        public event CbGeneric<MicroMessage> MicroMessageReceived;
        public event CbGeneric<ChannelSession, string> FriendOffline;
        public event CbGeneric<ChannelSession> LogonCompleted;
        public event CbGeneric<ChannelSession> RelogonCompleted;

        #region 属性

        /// <summary>
        /// Read only by BroadcastVideoFrame, where it picks between dropping frames and queuing
        /// them when the channel is busy.
        /// </summary>
        private bool discardIfChannelBusy = true;
        private SOLTADEXInfoTypes ctlInfoType = new SOLTADEXInfoTypes(100);
        private EventSafeTrigger eventTrigger;
        private Client.Session.ChatClient6 proxy = new Client.Session.ChatClient6();
        private IMediaSession mediaSession;
        private bool secureChannel = false;
        private Authorization authorization = new Authorization();
        private IAgileLogger logger;
        private SOLTADEXConfiguration configuration = new SOLTADEXConfiguration();
        private WBBroadcastTypes broadcastTypes = new WBBroadcastTypes(300);
        private BroadcastHandler broadcastHandler;
        private ChannelMode channelMode = ChannelMode.P2PChannelFirst;
        private bool reconnecting = false;
        private GroupSession groupSession = new GroupSession();

        /// <summary>
        /// Per device type, a set of user IDs. A device type gets a set the first time it is added,
        /// removed or checked.
        /// </summary>
        private SortedArray<MultimediaDeviceType, SortedArray<string>> additiveNotifyList = new SortedArray<MultimediaDeviceType, SortedArray<string>>();

        public bool IsSecureChannel()
        {
            return this.secureChannel;
        }

        public bool Connected
        {
            get
            {
                return this.proxy.Connected;
            }
        }

        public Authorization GetAuthorization()
        {
            return this.authorization;
        }

        public IAgileLogger GetLogger()
        {
            return this.logger;
        }

        public string GetUserId()
        {
            return this.proxy.CurrentUserID;
        }

        public SOLTADEXConfiguration GetConfiguration()
        {
            return this.configuration;
        }

        public ConnectorHost GetConnection()
        {
            return this.proxy;
        }

        public WBBroadcastTypes GetBroadcastTypes()
        {
            return this.broadcastTypes;
        }

        public BroadcastHandler GetBroadcastDispatcher()
        {
            return this.broadcastHandler;
        }

        public AgileIPEndPoint GetEndPoint()
        {
            return this.proxy.RemoteEndPoint;
        }

        public ChannelMode GetChannelMode()
        {
            return this.channelMode;
        }

        public bool IsReconnecting()
        {
            return this.reconnecting;
        }

        public void SetReconnecting(bool value)
        {
            this.reconnecting = value;
        }

        internal IGroupChat GetBroadcaster()
        {
            return this.groupSession;
        }

        public void AddLogonCompleted(CbGeneric<ChannelSession> handler)
        {
            this.LogonCompleted += handler;
        }

        public void RemoveLogonCompleted(CbGeneric<ChannelSession> handler)
        {
            this.LogonCompleted -= handler;
        }

        public void AddRelogonCompleted(CbGeneric<ChannelSession> handler)
        {
            this.RelogonCompleted += handler;
        }

        public void RemoveRelogonCompleted(CbGeneric<ChannelSession> handler)
        {
            this.RelogonCompleted -= handler;
        }

        public void AddFriendOffline(CbGeneric<ChannelSession, string> handler)
        {
            this.FriendOffline += handler;
        }

        public void RemoveFriendOffline(CbGeneric<ChannelSession, string> handler)
        {
            this.FriendOffline -= handler;
        }

        public void AddDeviceStatusChanged(CbGeneric<string, MultimediaDeviceType> handler)
        {
            this.DeviceStatusChanged += handler;
        }

        public void RemoveDeviceStatusChanged(CbGeneric<string, MultimediaDeviceType> handler)
        {
            this.DeviceStatusChanged -= handler;
        }

        public void AddCommandReceived(CbGeneric<string, MultimediaDeviceType, int, byte[]> handler)
        {
            this.CommandReceived += handler;
        }

        public void RemoveCommandReceived(CbGeneric<string, MultimediaDeviceType, int, byte[]> handler)
        {
            this.CommandReceived -= handler;
        }

        public void AddAudioDataReceived(CbGeneric<string, byte[]> handler)
        {
            this.AudioDataReceived += handler;
        }

        public void RemoveAudioDataReceived(CbGeneric<string, byte[]> handler)
        {
            this.AudioDataReceived -= handler;
        }

        // Tells a guest that the local device of this type dropped it.
        public void DisconnectGuest(string uUID, MultimediaDeviceType mediaType)
        {
            this.SendDisconnectNotify(uUID, mediaType);
        }
        #endregion

        /// <summary>
        /// Throws if logon fails, so a constructed instance is always logged on. The calls in this
        /// constructor block until the server answers.
        /// </summary>
        public ChannelSession(bool customizeSystemToken, string userID, string logonPassword, string serverIP, int serverPort, IMediaSession session, ChannelMode mode, IAgileLogger agileLogger, bool secure, bool autoReconnect, bool discardIfBusy)
        {
            this.secureChannel = secure;
            this.mediaSession = session;
            this.logger = agileLogger;
            this.channelMode = mode;
            this.discardIfChannelBusy = discardIfBusy;
            this.eventTrigger = new EventSafeTrigger(this.logger, StringTable.GetString(182568));
            // The system token depends on the server address only when customizeSystemToken is
            // set.
            this.proxy.SystemToken = customizeSystemToken ? string.Format(StringTable.GetString(182662), serverIP, serverPort) : StringTable.GetString(182650);
            // The proxy logs only on a secure channel; otherwise its output goes to an empty
            // logger.
            this.proxy.Logger = secure ? this.logger : new EmptyAgileLogger();
            this.proxy.SecurityLogEnabled = false;
            this.proxy.RetryLimit = 5;
            this.proxy.TimeoutSeconds = 30;
            this.proxy.AutoReconnect = autoReconnect;
            this.groupSession.SetTryP2PWithGroupmates(false);
            this.groupSession.SetConnection(this.proxy);

            DynamicGroupInformationHandler groupHandler = new DynamicGroupInformationHandler();
            groupHandler.BindEventSink(this.groupSession);
            this.broadcastHandler = new BroadcastHandler(this.broadcastTypes);

            // The router is built before Initialize because Initialize takes it, and traffic
            // arriving after logon needs a handler already in place. This session is one of three
            // handlers.
            IInformationHandler[] handlers = new IInformationHandler[3];
            handlers[0] = (IInformationHandler)this.broadcastHandler;
            handlers[1] = this;
            handlers[2] = groupHandler;
            InformationRouter router = new InformationRouter(handlers);

            LogonResponse response = this.proxy.Initialize(userID, logonPassword, serverIP, serverPort, router);
            if (response.LogonResult == LogonResult.VersionMismatched)
            {
                throw new Exception(StringTable.GetString(182690));
            }
            if (response.LogonResult != LogonResult.Succeed)
            {
                throw new Exception(string.Format(StringTable.GetString(182810), response.FailureCause));
            }

            // Everything from here on needs a successful logon. The two requests below go over the
            // logged-on connection.
            this.groupSession.Initialize(userID);
            this.proxy.P2PChannel.SetSetting(default(Uwt1mk3mom5fB3F5Y0v.YCyabL3foebUMLLC026));
            this.broadcastHandler.SetGroupChat(this.groupSession);
            this.authorization = this.GetAuthorizationFromServer();
            this.configuration = this.GetConfigurationFromServer();
            // Handlers are attached only after authorization and configuration have arrived, so
            // nothing below fires during those two requests.
            this.groupSession.AddBroadcastAudioHandler(new CbGeneric<string, string, byte[]>(this.OnGroupDataReceived));
            this.groupSession.BroadcastReceived += new CbGeneric<string, string, int, byte[]>(this.OnBroadcastReceived);
            this.proxy.ConnectionInterrupted += new CbGeneric(this.OnConnectionInterrupted);
            this.proxy.RelogonCompleted += new CbGeneric<LogonResponse>(this.OnRelogonCompleted);
            this.proxy.FriendChannel.FriendOffline += new CbGeneric<string>(this.OnFriendOffline);
        }

        private static IObjectSerializer GetSerializer()
        {
            return PropertySerializer.GetInstance();
        }

        /// <summary>
        /// Any group data received here is passed on as audio, whatever the group.
        /// </summary>
        private void OnGroupDataReceived(string sourceUserID, string groupID, byte[] data)
        {
            if (this.AudioDataReceived != null)
            {
                this.AudioDataReceived(sourceUserID, data);
            }
        }

        /// <summary>
        /// Only notify and video-frame types are handled. Every other type is ignored. A payload is
        /// deserialized only when someone is subscribed.
        /// </summary>
        private void OnBroadcastReceived(string sourceUserID, string groupID, int informationType, byte[] information)
        {
            if (informationType == this.ctlInfoType.BroadcastNotify && this.CommandReceived != null)
            {
                NotifyContract notify = GetSerializer().Deserialize<NotifyContract>(information, 0);
                this.CommandReceived(sourceUserID, notify.MultimediaDeviceType, notify.NotifyType, notify.Content);
                return;
            }
            if (informationType == this.ctlInfoType.VideoFrameData && this.VideoFrameReceived != null)
            {
                VideoFrameContract videoFrameContract = GetSerializer().Deserialize<VideoFrameContract>(information, 0);
                this.VideoFrameReceived(sourceUserID, videoFrameContract.MultimediaDeviceType, videoFrameContract.FrameIndex, videoFrameContract.VideoQuality, videoFrameContract.FrameData);
            }
        }

        private void OnRelogonCompleted(LogonResponse response)
        {
            this.eventTrigger.Action<ChannelSession>(StringTable.GetString(181930), this.RelogonCompleted, this);
        }

        /// <summary>
        /// Raises LogonCompleted, not a separate interruption event.
        /// </summary>
        private void OnConnectionInterrupted()
        {
            this.eventTrigger.Action<ChannelSession>(StringTable.GetString(181982), this.LogonCompleted, this);
        }

        private void OnFriendOffline(string friendUID)
        {
            this.eventTrigger.Action<ChannelSession, string>(StringTable.GetString(182888), this.FriendOffline, this, friendUID);
        }

        /// <summary>
        /// Claims every information type defined in ctlInfoType.
        /// </summary>
        public bool CanHandle(int informationType)
        {
            return this.ctlInfoType.Contains(informationType);
        }

        /// <summary>
        /// Blocking request with no payload, made once from the constructor.
        /// </summary>
        private Authorization GetAuthorizationFromServer()
        {
            byte[] msg = this.proxy.MessageRouter.Request(this.ctlInfoType.GetAuthorization, null);
            AuthorizationContract contract = GetSerializer().Deserialize<AuthorizationContract>(msg, 0);
            return contract.Authorization;
        }

        private SOLTADEXConfiguration GetConfigurationFromServer()
        {
            byte[] msg = this.proxy.MessageRouter.Request(this.ctlInfoType.GetConfiguration, null);
            return GetSerializer().Deserialize<SOLTADEXConfigurationContract>(msg, 0);
        }

        public void DisconnectClient()
        {
            this.proxy.CloseConnection();
        }

        public void CloseClient()
        {
            this.proxy.Close();
        }

        /// <summary>
        /// The current user never counts as an online friend. Outside Default mode, a known P2P
        /// state wins. A null answer means unknown, so the result falls back to the server
        /// connection state.
        /// </summary>
        public bool IsFriendOnline(string friendUID)
        {
            if (friendUID == this.GetUserId())
            {
                return false;
            }
            if (this.channelMode != ChannelMode.Default)
            {
                bool? p2pConnected = this.proxy.P2PChannel.IsP2PChannelBusy(friendUID);
                if (p2pConnected.HasValue)
                {
                    return p2pConnected.Value;
                }
            }
            return this.proxy.IsConnectionActive;
        }

        public bool HasFriend(string uUID)
        {
            return this.proxy.Protocol.IsOnline(uUID);
        }

        /// <summary>
        /// An unknown device type gives a new empty list and is not registered.
        /// </summary>
        public List<string> GetDeviceIds(MultimediaDeviceType mediaType)
        {
            if (!this.additiveNotifyList.ContainsKey(mediaType))
            {
                return new List<string>();
            }
            return this.additiveNotifyList[mediaType].GetAll();
        }

        public void AddDeviceId(MultimediaDeviceType mediaType, string uUID)
        {
            if (!this.additiveNotifyList.ContainsKey(mediaType))
            {
                this.additiveNotifyList.Add(mediaType, new SortedArray<string>());
            }
            this.additiveNotifyList[mediaType].Add(uUID);
        }

        public void RemoveDeviceId(MultimediaDeviceType mediaType, string uUID)
        {
            if (!this.additiveNotifyList.ContainsKey(mediaType))
            {
                this.additiveNotifyList.Add(mediaType, new SortedArray<string>());
            }
            this.additiveNotifyList[mediaType].Remove(uUID);
        }

        public bool HasDeviceId(MultimediaDeviceType mediaType, string uUID)
        {
            if (!this.additiveNotifyList.ContainsKey(mediaType))
            {
                this.additiveNotifyList.Add(mediaType, new SortedArray<string>());
            }
            return this.additiveNotifyList[mediaType].Contains(uUID);
        }

        /// <summary>
        /// aliveTime is in seconds. The target is probed every 500 ms until it reports its media
        /// session initialized. For example, aliveTime 10 gives 10 * 1000 / 500 = 20 retries, which
        /// is up to 21 probes and about 10 s of sleep. Zero or a negative value allows only the
        /// first probe. Any exception becomes Timeout or ExceptionOccured rather than being thrown.
        /// </summary>
        public ConnectResult ConnectChannel(string uID, MultimediaDeviceType mediaType, int aliveTime)
        {
            ConnectResult result;
            try
            {
                // The current user connects to the local media session with no probing and no P2P.
                if (uID == this.GetUserId())
                {
                    result = this.mediaSession.OnConnect(this.GetUserId(), mediaType);
                    return result;
                }

                bool targetOnline = false;
                bool initialized = this.TryOpenChannel(uID, out targetOnline);
                int intervalInMs = 500;
                int retryCount = aliveTime * 1000 / intervalInMs;
                while (!initialized)
                {
                    if (retryCount <= 0)
                    {
                        // Once retries run out, the last probe decides the result: online but not
                        // ready, or offline.
                        return targetOnline ? ConnectResult.TargetNotInitialized : ConnectResult.TargetUserOffline;
                    }
                    retryCount--;
                    Thread.Sleep(intervalInMs);
                    initialized = this.TryOpenChannel(uID, out targetOnline);
                }

                // P2P is tried only outside Default mode, and never for the whiteboard.
                if (uID != this.GetUserId() && this.channelMode != ChannelMode.Default && mediaType != MultimediaDeviceType.WhiteBoard)
                {
                    this.proxy.P2PChannel.P2PConnectAsyn(uID);
                }

                byte[] connectRequestMsg = GetSerializer().Serialize222<DeviceTypeContract>(new DeviceTypeContract(mediaType));
                // The peer answers through its HandleQuery Connect branch with a serialized
                // ConnectResult.
                byte[] connectResponseMsg = this.proxy.MessageRouter.Receive(uID, this.ctlInfoType.Connect, connectRequestMsg);
                ConnectResult connectResult = GetSerializer().Deserialize<ConnectResult>(connectResponseMsg, 0);
                if (connectResult == ConnectResult.Succeed)
                {
                    SessionBuiltContract sessionBuilt = new SessionBuiltContract(uID);
                    this.proxy.MessageRouter.Send(this.ctlInfoType.SessionBuilt, GetSerializer().Serialize222<SessionBuiltContract>(sessionBuilt));
                }
                result = connectResult;
            }
            catch (Exception ex)
            {
                // Failures are logged only on a secure channel, matching the proxy logger set in
                // the constructor.
                if (this.secureChannel)
                {
                    this.logger.Log(ex, String.Format("Attempt to connect with {0},by{1}", uID, mediaType), ErrorLevel.Standard);
                }
                if (ex is TimeoutException)
                {
                    result = ConnectResult.Timeout;
                }
                else
                {
                    result = ConnectResult.ExceptionOccured;
                }
            }
            return result;
        }

        public void DisconnectDevice(string uID, MultimediaDeviceType mediaType)
        {
            if (uID != this.GetUserId())
            {
                byte[] type = GetSerializer().Serialize222<DeviceTypeContract>(new DeviceTypeContract(mediaType));
                this.proxy.MessageRouter.Send(uID, this.ctlInfoType.Disconnect, type, true, ActionTypeOnChannelIsBusy.Continue);
            }
            else
            {
                this.mediaSession.OnDisconnect(this.GetUserId(), mediaType);
            }
        }

        public void SendCommand(string uID, MultimediaDeviceType channelType, int commandType, byte[] command)
        {
            if (uID != this.GetUserId())
            {
                CommandOrQueryContract data = new CommandOrQueryContract(channelType, commandType, command);
                byte[] msg = GetSerializer().Serialize222<CommandOrQueryContract>(data);
                this.proxy.MessageRouter.Send(uID, this.ctlInfoType.Command, msg, true, ActionTypeOnChannelIsBusy.Continue);
            }
            else
            {
                this.mediaSession.OnCommand(this.GetUserId(), channelType, commandType, command);
            }
        }

        public byte[] QueryDevice(string uUID, MultimediaDeviceType mediaType, int informationType, byte[] information)
        {
            byte[] returnMsg;
            if (uUID != this.GetUserId())
            {
                CommandOrQueryContract data = new CommandOrQueryContract(mediaType, informationType, information);
                byte[] msg = GetSerializer().Serialize222<CommandOrQueryContract>(data);
                returnMsg = this.proxy.MessageRouter.Receive(uUID, this.ctlInfoType.Query, msg);
            }
            else
            {
                returnMsg = this.mediaSession.OnQuery(this.GetUserId(), mediaType, informationType, information);
            }
            return returnMsg;
        }

        /// <summary>
        /// uID is used as a group ID for the broadcast. With notifySelf, CommandReceived is raised
        /// on this thread by direct invocation, so a handler's exception reaches the caller.
        /// </summary>
        public void NotifyDevice(string uID, MultimediaDeviceType mediaType, int notifyType, byte[] notify, bool notifySelf)
        {
            NotifyContract data = new NotifyContract(mediaType, notifyType, notify);
            byte[] msg = GetSerializer().Serialize222<NotifyContract>(data);
            this.groupSession.Broadcast(uID, this.ctlInfoType.BroadcastNotify, msg, ActionTypeOnChannelIsBusy.Continue, BroadcastMode.Auto);
            if (notifySelf && this.CommandReceived != null)
            {
                this.CommandReceived(this.GetUserId(), mediaType, notifyType, notify);
            }
        }

        /// <summary>
        /// targetOnline is true for the current user and otherwise comes from the server. A false
        /// return with targetOnline true means the peer is online but not initialized.
        /// </summary>
        public bool TryOpenChannel(string uUID, out bool targetOnline)
        {
            targetOnline = true;
            if (uUID == this.GetUserId())
            {
                return this.mediaSession.IsInitialized();
            }
            targetOnline = this.proxy.Protocol.IsOnline(uUID);
            if (!targetOnline)
            {
                return false;
            }
            // The peer replies from its HandleQuery QueryInitializeFinished branch with
            // BitConverter.GetBytes(bool). ToBoolean reads the first byte of that reply.
            byte[] bytes = this.proxy.MessageRouter.Receive(uUID, this.ctlInfoType.QueryInitializeFinished, null);
            return BitConverter.ToBoolean(bytes, 0);
        }

        /// <summary>
        /// Rules are checked in order. Desktop frames always go in 10240-byte fragments, whatever
        /// their quality or size. Next, quality above 12 uses 452-byte fragments. Next, a
        /// serialized frame over 12000 bytes uses 8000-byte fragments. Anything else goes as one
        /// message.
        /// </summary>
        public void SendVideoFrame(MultimediaDeviceType mediaType, string uUID, byte frameIndex, byte captureQuality, byte[] frameData)
        {
            // The local shortcut is taken only when someone subscribes to VideoFrameReceived.
            if (uUID == this.GetUserId() && this.VideoFrameReceived != null)
            {
                this.VideoFrameReceived(this.GetUserId(), mediaType, frameIndex, captureQuality, frameData);
                return;
            }

            VideoFrameContract data = new VideoFrameContract(mediaType, frameIndex, captureQuality, frameData);
            byte[] msg = GetSerializer().Serialize222<VideoFrameContract>(data);
            if (mediaType == MultimediaDeviceType.Desktop)
            {
                this.proxy.MessageRouter.SendFragmented(uUID, this.ctlInfoType.VideoFrameData, msg, 10240);
                return;
            }
            if (captureQuality > 12)
            {
                this.proxy.MessageRouter.SendFragmented(uUID, this.ctlInfoType.VideoFrameData, msg, 452);
                return;
            }
            if (msg.Length > 12000)
            {
                this.proxy.MessageRouter.SendFragmented(uUID, this.ctlInfoType.VideoFrameData, msg, 8000);
                return;
            }
            this.proxy.MessageRouter.Send(uUID, this.ctlInfoType.VideoFrameData, msg, true, ActionTypeOnChannelIsBusy.Continue);
        }

        /// <summary>
        /// Raw audio bytes are sent without a contract wrapper. HandleInformation passes them on
        /// unchanged.
        /// </summary>
        public void SendAudioData(string uUID, byte[] audioFrameData)
        {
            if (uUID == this.GetUserId() && this.AudioDataReceived != null)
            {
                this.AudioDataReceived(this.GetUserId(), audioFrameData);
                return;
            }
            this.proxy.MessageRouter.Send(uUID, this.ctlInfoType.AudioFrameData, audioFrameData, true, ActionTypeOnChannelIsBusy.Continue);
        }

        /// <summary>
        /// isKeyFrame matters only in the discard path, where BroadcastData receives it. In Default
        /// mode frames are always relayed by the server. Otherwise the broadcast mode is Auto.
        /// </summary>
        public void BroadcastVideoFrame(MultimediaDeviceType mediaType, string groupID, byte frameIndex, byte captureQuality, byte[] frameData, bool isKeyFrame)
        {
            ActionTypeOnChannelIsBusy actionType = this.discardIfChannelBusy ? ActionTypeOnChannelIsBusy.Discard : ActionTypeOnChannelIsBusy.Continue;
            VideoFrameContract data = new VideoFrameContract(mediaType, frameIndex, captureQuality, frameData);
            byte[] msg = GetSerializer().Serialize222<VideoFrameContract>(data);
            BroadcastMode broadcastMode = this.channelMode == ChannelMode.Default ? BroadcastMode.TransferByServer : BroadcastMode.Auto;
            if (actionType == ActionTypeOnChannelIsBusy.Continue)
            {
                this.groupSession.Broadcast(groupID, this.ctlInfoType.VideoFrameData, msg, actionType, broadcastMode);
            }
            else
            {
                this.groupSession.BroadcastData(groupID, this.ctlInfoType.VideoFrameData, msg, isKeyFrame, broadcastMode);
            }
        }

        public void SendInformation(string groupID, byte[] data)
        {
            this.groupSession.SendGroupData(groupID, data);
        }

        /// <summary>
        /// For the current user, DeviceStatusChanged is raised the same way as when the notify
        /// arrives from a peer in HandleInformation.
        /// </summary>
        public void SendDisconnectNotify(string uUID, MultimediaDeviceType mediaType)
        {
            if (uUID != this.GetUserId())
            {
                byte[] content = GetSerializer().Serialize222<DeviceTypeContract>(new DeviceTypeContract(mediaType));
                this.proxy.MessageRouter.Send(uUID, this.ctlInfoType.DisconnectNotify, content, true, ActionTypeOnChannelIsBusy.Continue);
            }
            else
            {
                this.eventTrigger.Action<string, MultimediaDeviceType>(StringTable.GetString(183076), this.DeviceStatusChanged, uUID, mediaType);
            }
        }

        public void SendMicroMessage(string uUID, MicroMessage message)
        {
            if (uUID == this.GetUserId() && this.MicroMessageReceived != null)
            {
                this.MicroMessageReceived(message);
                return;
            }
            byte[] content = GetSerializer().Serialize222<MicroMessage>(message);
            this.proxy.MessageRouter.Send(uUID, this.ctlInfoType.MicroMessage, content, true, ActionTypeOnChannelIsBusy.Continue);
        }

        #region 群组相关
        /// <summary>
        /// The request carries no target user, and the reply is deserialized as a list of user IDs.
        /// </summary>
        public List<string> GetChatGroupMembers(string chatGroupID, ChatType chatType)
        {
            ChatGroupContract data = new ChatGroupContract(chatGroupID, chatType);
            byte[] sendMessage = GetSerializer().Serialize222<ChatGroupContract>(data);
            byte[] returnMessage = this.proxy.MessageRouter.Receive(null, this.ctlInfoType.RequestJoinChatGroup, sendMessage);
            return GetSerializer().Deserialize<List<string>>(returnMessage, 0);
        }

        public void ExitChatGroup(string chatGroupID, ChatType chatType)
        {
            ChatGroupContract data = new ChatGroupContract(chatGroupID, chatType);
            byte[] dataBytes = GetSerializer().Serialize222<ChatGroupContract>(data);
            this.proxy.MessageRouter.SendBlob(null, this.ctlInfoType.ExitChatGroup, dataBytes);
        }
        #endregion

        public void HandleBroadcastNotify(string sourceUserID, string groupID, int informationType, byte[] information)
        {
        }

        public void HandleNotification(string sourceUserID, int informationType, byte[] information)
        {
        }

        /// <summary>
        /// Video and micro-message payloads are deserialized only when someone is subscribed.
        /// Disconnect, Command and chat-group types always reach mediaSession. Unknown types are
        /// ignored.
        /// </summary>
        public void HandleInformation(string uUID, int informationType, byte[] infomation)
        {
            if (informationType == this.ctlInfoType.VideoFrameData)
            {
                if (this.VideoFrameReceived != null)
                {
                    VideoFrameContract videoFrameContract = GetSerializer().Deserialize<VideoFrameContract>(infomation, 0);
                    this.VideoFrameReceived(uUID, videoFrameContract.MultimediaDeviceType, videoFrameContract.FrameIndex, videoFrameContract.VideoQuality, videoFrameContract.FrameData);
                }
            }
            else if (informationType == this.ctlInfoType.AudioFrameData)
            {
                if (this.AudioDataReceived != null)
                {
                    this.AudioDataReceived(uUID, infomation);
                }
            }
            else if (informationType == this.ctlInfoType.Disconnect)
            {
                DeviceTypeContract data = GetSerializer().Deserialize<DeviceTypeContract>(infomation, 0);
                this.mediaSession.OnDisconnect(uUID, data.MultimediaDeviceType);
            }
            else if (informationType == this.ctlInfoType.Command)
            {
                CommandOrQueryContract serializedObject = GetSerializer().Deserialize<CommandOrQueryContract>(infomation, 0);
                this.mediaSession.OnCommand(uUID, serializedObject.MultimediaDeviceType, serializedObject.CommandType, serializedObject.Command);
            }
            else if (informationType == this.ctlInfoType.DisconnectNotify)
            {
                DeviceTypeContract data = GetSerializer().Deserialize<DeviceTypeContract>(infomation, 0);
                this.eventTrigger.Action<string, MultimediaDeviceType>(StringTable.GetString(183076), this.DeviceStatusChanged, uUID, data.MultimediaDeviceType);
            }
            else if (informationType == this.ctlInfoType.MicroMessage)
            {
                if (this.MicroMessageReceived != null)
                {
                    MicroMessage message = GetSerializer().Deserialize<MicroMessage>(infomation, 0);
                    this.MicroMessageReceived(message);
                }
            }
            else if (informationType == this.ctlInfoType.JoinChatGroupNotify)
            {
                ChatGroupNotifyContract data = GetSerializer().Deserialize<ChatGroupNotifyContract>(infomation, 0);
                this.mediaSession.OnChatGroupJoined(data.UserID, data.GroupID, data.ChatType);
            }
            else if (informationType == this.ctlInfoType.ExitChatGroupNotify)
            {
                ChatGroupNotifyContract data = GetSerializer().Deserialize<ChatGroupNotifyContract>(infomation, 0);
                this.mediaSession.OnChatGroupExited(data.UserID, data.GroupID, data.ChatType);
            }
        }

        public void HandleCommandResult(int informationType, byte[] information)
        {
        }

        /// <summary>
        /// Answers the blocking requests made by ConnectChannel, QueryDevice and TryOpenChannel on
        /// the other side. Any other type gets null.
        /// </summary>
        public byte[] HandleQuery(string uUID, int informationType, byte[] infomation)
        {
            if (informationType == this.ctlInfoType.Connect)
            {
                DeviceTypeContract objH = GetSerializer().Deserialize<DeviceTypeContract>(infomation, 0);
                ConnectResult result = this.mediaSession.OnConnect(uUID, objH.MultimediaDeviceType);
                return GetSerializer().Serialize222<ConnectResult>(result);
            }
            else if (informationType == this.ctlInfoType.Query)
            {
                CommandOrQueryContract queryContract = GetSerializer().Deserialize<CommandOrQueryContract>(infomation, 0);
                return this.mediaSession.OnQuery(uUID, queryContract.MultimediaDeviceType, queryContract.CommandType, queryContract.Command);
            }
            else if (informationType == this.ctlInfoType.QueryInitializeFinished)
            {
                byte[] data = BitConverter.GetBytes(this.mediaSession.IsInitialized());
                return data;
            }
            else
            {
                return null;
            }
        }

        public byte[] HandleQueryResponse(int informationType, byte[] infomation)
        {
            return null;
        }
    }
}
