using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using ESBasic;
using ESBasic.Loggers;
using ESBasic.ObjectManagement.Managers;
using ESFramework;
using ESFramework.Engine.Udp.Reliable;
using ESPlus.Application.P2PSession;
using ESPlus.Application.P2PSession.Passive;

namespace P2PChannels4
{
    using ChannelEvents;
    using Client.Transport;
    using MessageSending;
    using Network.Peering;
    using P2P.Users;
    using Messaging5;
    using PacketContract;
    using SessionClose;
    using SessionServers;
    using Transport3;

    /// <summary>
    /// 该类管理与其它用户之间的P2P通道。
    /// </summary>
    internal class P2PChannelManager : IDisposable, IP2PSessionHost, IP2PChannelEvents, IReliableUdpCallbacks
    {
        #region 域

        /// <summary>
        /// 用于转发地址及反馈信息的发送器。
        /// </summary>
        private IP2PUserDirectory packetSender;

        /// <summary>
        /// 是否允许中转服务器将数据转发给当前进程。
        /// </summary>
        private bool enableForwarding;

        /// <summary>
        /// 用于探测外网Udp端口的服务器地址。
        /// </summary>
        private AgileIPE serverIPE;

        /// <summary>
        /// P2P消息发送器。
        /// </summary>
        private PeerSender cUdpManager;

        /// <summary>
        /// 本方的UserID。
        /// </summary>
        private string myUserID;

        /// <summary>
        /// 本机的公网IP。
        /// </summary>
        public string PublicIP;

        /// <summary>
        /// 由公网IP和探测到的外网Udp端口组成的地址。
        /// </summary>
        private AgileIPE natAgileIPE;

        /// <summary>
        /// P2P通道状态管理器,KEY为对方的UserID
        /// </summary>
        private ObjectManager<string, P2PChannelState> p2pChannelStateManager = new ObjectManager<string, P2PChannelState>();

        /// <summary>
        /// 获得外网Udp端口后调用的回调。
        /// </summary>
        private CbGeneric natServerLocated;

        /// <summary>
        /// Read only when the sender is built.
        /// </summary>
        private IPeerConnection config;

        /// <summary>
        /// 新建立的P2P通道是否可用。
        /// </summary>
        private bool channelEnabled = true;

        private P2PSessionMessageTypeRoom typeRoomManager = null;

        private IAgileLogger logger = new EmptyAgileLogger();

        /// <summary>
        /// 服务器返回的外网Udp端口。
        /// </summary>
        private int natUdpPort = 0;

        /// <summary>
        /// 用于探测外网Udp端口的套接字。
        /// </summary>
        private UdpSocketWrapper udpSocket;

        /// <summary>
        /// 当需要进行UDP连接时将激发的事件。
        /// </summary>
        private CbGeneric<IPEndPoint, string> callbackOnBasic_UdpNeedConnect = null;

        /// <summary>
        /// 当收到领空反馈报文时将激发的事件。
        /// </summary>
        private CbGeneric<IPEndPoint, FeedbackVacancyBody> callbackOnBasic_BasicPacketReceived = null;

        /// <summary>
        /// 当对方的UDP端点需要通知时将激发的事件。
        /// </summary>
        private CbGeneric<IPEndPoint> callbackOnBasic_HolePunchingServerStarted = null;

        /// <summary>
        /// 当要开始UDP连接时所激发的事件。
        /// </summary>
        private CbGeneric<IPEndPoint, string, ushort> callbackOnBasic_UdpConnectStarted = null;

        #endregion

        #region 事件

        /// <summary>
        /// 当P2P连接被成功建立时的事件。
        /// </summary>
        public event CbGeneric<P2PChannelState> P2PChannelOpened = (p2pState) => { };

        /// <summary>
        /// 当P2P连接被关闭时的事件。
        /// </summary>
        public event CbGeneric<P2PChannelState> P2PChannelClosed = (p2pState) => { };
        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法。
        /// </summary>
        /// <param name="serverIPE">用于探测外网Udp端口的服务器地址。</param>
        /// <param name="config">P2P会话配置。</param>
        /// <param name="typeRoomManager">类型处理中心</param>
        /// <param name="enableForwarding">是否允许中转服务器将数据转发给当前进程。</param>
        /// <param name="logger">日志记录器。</param>
        public P2PChannelManager(AgileIPE serverIPE, IPeerConnection config, P2PSessionMessageTypeRoom typeRoomManager, bool enableForwarding, IAgileLogger logger)
        {
            // This only stores settings; no socket is opened until InitializeP2PService.
            this.serverIPE = serverIPE;
            this.config = config;
            this.typeRoomManager = typeRoomManager;
            this.enableForwarding = enableForwarding;
            this.logger = logger;
        }

        #endregion 构造方法

        #region 属性

        /// <summary>
        /// P2P会话配置。
        /// </summary>
        public IPeerConnection Config
        {
            // Config is read only in InitializeSender, so a new value affects only the next sender
            // built.
            set { this.config = value; }
        }

        /// <summary>
        /// 新建立的P2P通道是否可用。
        /// </summary>
        public bool ChannelEnabled
        {
            get { return this.channelEnabled; }
            set { this.channelEnabled = value; }
        }

        /// <summary>
        /// 类型处理中心。
        /// </summary>
        public P2PSessionMessageTypeRoom TypeRoom
        {
            set { this.typeRoomManager = value; }
        }

        /// <summary>
        /// 日志记录器。
        /// </summary>
        public IAgileLogger Logger
        {
            // A null logger is replaced by EmptyAgileLogger, so Log calls need no null check.
            set { this.logger = (value == null) ? new EmptyAgileLogger() : value; }
        }

        public int LocalUdpPort
        {
            get
            {
                // Valid only after InitializeP2PService, since the socket is null until then.
                return this.udpSocket.GetLocalPort();
            }
        }

        /// <summary>
        /// 服务器返回的外网Udp端口。
        /// </summary>
        public int NatUdpPort
        {
            // Zero until the server's reply arrives, and zero again after Close.
            get { return this.natUdpPort; }
        }

        public IUdpSessionServer SessionServer
        {
            // Valid only between the port reply and Close, while the sender exists.
            get { return (IUdpSessionServer)this.cUdpManager.GetStatus(); }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 开始P2P服务。
        /// </summary>
        /// <param name="myUserID">本方的UserID。</param>
        /// <param name="publicIP">本机的公网IP。</param>
        /// <param name="packetSender">用于转发地址及反馈信息的发送器。</param>
        public void InitializeP2PService(string myUserID, string publicIP, IP2PUserDirectory packetSender)
        {
            // These fields are set before detection starts because the reply handler builds
            // natAgileIPE from PublicIP, and Configure passes myUserID to the sender.
            this.myUserID = myUserID;
            this.PublicIP = publicIP;
            this.packetSender = packetSender;
            this.StartNatDetection();
        }

        /// <summary>
        /// 建立Udp套接字，并向服务器发送探测报文，以获得外网Udp端口。
        /// </summary>
        private void StartNatDetection()
        {
            // Every call builds a new socket and subscribes the reply handler again.
            this.udpSocket = new UdpSocketWrapper(0);
            this.udpSocket.DataReceived += new CbGeneric<IPEndPoint, byte[]>(this.udpSocket_DataReceived);
            this.udpSocket.Initialize();
            byte[] data = BitConverter.GetBytes(123456);
            // UDP may drop datagrams, so the probe goes out three times, 10 ms apart, and the call
            // blocks about 30 ms. Duplicate replies are ignored by the handler.
            for (int i = 0; i < 3; i++)
            {
                this.udpSocket.Send(data, this.serverIPE.IPEndPoint_0);
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 建立P2P消息发送器，并订阅Udp会话的事件。
        /// </summary>
        private void InitializeSender()
        {
            this.cUdpManager = new PeerSender();
            this.cUdpManager.set_State(this.config.GetEncoder());
            this.cUdpManager.SetSettings(this.config.GetSettings());
            this.cUdpManager.SetLogger(this.logger);
            this.cUdpManager.SetReceiveBufferSize(this.config.GetReceiveBufferSize());
            this.cUdpManager.SetState(this.config.GetState());
            this.cUdpManager.SetPort(0);
            this.cUdpManager.SetSendBufferSize(this.config.GetSendBufferSize());
            this.cUdpManager.SocketSendBuffSize = this.config.SocketSendBuffSize;
            // The probe socket is handed to the sender, so peer traffic leaves from the same local
            // port the server observed, and natUdpPort stays the port reported to peers.
            this.cUdpManager.Configure(this.udpSocket, true, this, this.myUserID);
            ((IUdpSessionServer)this.cUdpManager.GetStatus()).UdpSessionClosed += new CbGeneric<ISessionClose, SessionClosedCause>(this.sessionServer_UdpSessionClosed);
            ((IUdpSessionServer)this.cUdpManager.GetStatus()).UdpSessionOpened += new CbGeneric<ISessionClose>(this.sessionServer_UdpSessionOpened);
        }

        /// <summary>
        /// 当Udp会话建立后，添加相应的P2P通道记录。
        /// </summary>
        /// <param name="session"></param>
        private void sessionServer_UdpSessionOpened(ISessionClose session)
        {
            if (!session.IsClosed())
            {
                return;
            }
            P2PChannelState p2pState = new P2PChannelState(session.GetSessionId(), ESFramework.Core.ProtocolType.UDP, new AgileIPE(session.GetRemoteEndPoint()), DateTime.Now, true, false);
            // A channel takes ChannelEnabled as it is when opened. Later changes to ChannelEnabled
            // leave existing records as they are, and SendMessage refuses disabled ones.
            p2pState.Enabled = this.channelEnabled;
            // Contains is checked before Add, so a repeated open for the same key raises
            // P2PChannelOpened only once.
            bool existed = this.p2pChannelStateManager.Contains(session.GetSessionId());
            this.p2pChannelStateManager.Add(session.GetSessionId(), p2pState);
            if (existed)
            {
                return; //若已经存在对方的P2P通道记录，则不再触发事件。
            }
            this.P2PChannelOpened(p2pState);
        }

        /// <summary>
        /// 当Udp会话被关闭后，自动清除相应的P2P通道记录。
        /// </summary>
        /// <param name="session"></param>
        /// <param name="cause"></param>
        private void sessionServer_UdpSessionClosed(ISessionClose session, SessionClosedCause cause)
        {
            if (!session.IsClosed())
            {
                return;
            }
            P2PChannelState p2pState = this.p2pChannelStateManager.Get(session.GetSessionId());
            if (p2pState == null)
            {
                return;
            }
            // The record is removed before the event, so handlers already see the channel gone.
            this.p2pChannelStateManager.Remove(session.GetSessionId());
            this.P2PChannelClosed(p2pState);
        }

        /// <summary>
        /// 对服务器返回的Udp端口信息进行处理。
        /// </summary>
        /// <param name="remoteEP"></param>
        /// <param name="data"></param>
        private void udpSocket_DataReceived(IPEndPoint remoteEP, byte[] data)
        {
            // Locking on the socket keeps two replies handled in parallel from both passing the
            // sender check and building two senders.
            lock (this.udpSocket)
            {
                try
                {
                    // A non-null sender means the port was already learned. Later replies, such as
                    // those to the repeated probes, are dropped, so InitializeSender runs only
                    // once until Close sets the sender back to null.
                    if (this.cUdpManager != null)
                    {
                        return;
                    }

                    if (!remoteEP.Equals(this.serverIPE.IPEndPoint_0))
                    {
                        return;
                    }

                    if (data.Length != 4)
                    {
                        return;
                    }

                    // The reply is read as a four-byte Int32 in this machine's byte order. For
                    // example, bytes 50 1F 00 00 give port 8016 on a little-endian host.
                    this.natUdpPort = BitConverter.ToInt32(data, 0);
                    this.natAgileIPE = new AgileIPE(this.PublicIP, this.natUdpPort);
                    // Removing with a new delegate works because delegates compare equal by target
                    // and method. After this the handler gets nothing more from this socket.
                    this.udpSocket.DataReceived -= new CbGeneric<IPEndPoint, byte[]>(this.udpSocket_DataReceived);
                    // The sender is built only after natUdpPort and natAgileIPE are set, so
                    // natServerLocated and CloseChannel already see the learned address.
                    this.InitializeSender();
                    if (this.natServerLocated != null)
                    {
                        this.natServerLocated();
                    }
                }
                catch (Exception ee)
                {
                    // The exception is logged and not rethrown into the socket's receive path.
                    this.logger.Log(ee, "处理Udp端口信息时时出现异常。", ErrorLevel.High);
                }
            }
        }

        /// <summary>
        /// 关闭所有P2P通道及发送器。
        /// </summary>
        public void Close()
        {
            if (this.cUdpManager == null)
            {
                return;
            }
            // Sessions are closed before records are cleared and the sender disposed. With the
            // sender null, every send, connect and disconnect returns early until detection runs
            // again.
            this.cUdpManager.GetStatus().CloseAllSessions();
            this.p2pChannelStateManager.Clear();
            // NatUdpPort reports zero until a new port reply arrives.
            this.natUdpPort = 0;
            this.cUdpManager.Dispose();
            this.cUdpManager = null;
        }

        /// <summary>
        /// 重新探测外网Udp端口。
        /// </summary>
        public void RestartNatDetection()
        {
            this.StartNatDetection();
        }

        /// <summary>
        /// 获取和对方的P2P通道状态集合。
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, P2PChannelState> GetP2PChannelState()
        {
            return this.p2pChannelStateManager.ToDictionary();
        }

        /// <summary>
        /// 获取和对方的P2P通道状态。
        /// </summary>
        /// <param name="userID">对方的UserID。</param>
        /// <returns></returns>
        public P2PChannelState GetP2PChannelState(string userID)
        {
            return this.p2pChannelStateManager.Get(userID);
        }

        /// <summary>
        /// 向对方发起P2P连接。
        /// </summary>
        /// <param name="userToConnect">对方的地址信息。</param>
        public void P2PConnect(UserAddressInfo userToConnect)
        {
            this.ConnectPeer(userToConnect);
        }

        /// <summary>
        /// 向对方发起P2P连接。异步。
        /// </summary>
        /// <param name="userToConnect">对方的地址信息。</param>
        public void P2PConnectAsyn(UserAddressInfo userToConnect)
        {
            // ConnectPeer blocks for hundreds of milliseconds, so it is queued on a thread-pool
            // thread. No EndInvoke is called, so the caller gets no result or exception back.
            CbGeneric<UserAddressInfo> round = new CbGeneric<UserAddressInfo>(this.P2PConnect);
            round.BeginInvoke(userToConnect, null, null);
        }

        /// <summary>
        /// 向对方发起P2P连接。
        /// </summary>
        /// <param name="userToConnect">对方的地址信息。</param>
        private void ConnectPeer(UserAddressInfo userToConnect)
        {
            if (this.cUdpManager == null)
            {
                return;
            }
            if (userToConnect.P2PAddress_0 == null)
            {
                return;
            }

            //若在同一个公网，则使用对方的内网地址来连通。
            if (this.PublicIP == userToConnect.P2PAddress_0.PublicIP)
            {
                // IPAddress.Parse throws FormatException when PrivateIP isn't a valid address.
                this.ConnectSend(userToConnect.UserID, new IPEndPoint(IPAddress.Parse(userToConnect.P2PAddress_0.PrivateIP), userToConnect.P2PAddress_0.PrivateUdpPort));
            }
            else
            {
                // A port of zero or below counts as unknown. The private endpoint is still tried
                // after the public one, so ConnectPeer can block about 600 ms.
                if (userToConnect.P2PAddress_0.PublicUdpPort > 0)
                {
                    this.ConnectSend(userToConnect.UserID, new IPEndPoint(IPAddress.Parse(userToConnect.P2PAddress_0.PublicIP), userToConnect.P2PAddress_0.PublicUdpPort));
                }
                this.ConnectSend(userToConnect.UserID, new IPEndPoint(IPAddress.Parse(userToConnect.P2PAddress_0.PrivateIP), userToConnect.P2PAddress_0.PrivateUdpPort));
            }
        }

        /// <summary>
        /// 向对方发起Udp连接。
        /// </summary>
        /// <param name="userID">对方的UserID。</param>
        /// <param name="remoteEP">对方的IPE。</param>
        private void ConnectSend(string userID, IPEndPoint remoteEP)
        {
            if (this.cUdpManager == null)
            {
                return;
            }
            // Three connect attempts 100 ms apart, so each endpoint blocks the caller about 300
            // ms.
            for (int i = 0; i < 3; i++)
            {
                this.cUdpManager.GetStatus().Connect(remoteEP);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 断开已有的P2P连接。
        /// </summary>
        /// <param name="userID">对方的UserID。</param>
        public void P2PDisconnect(string userID)
        {
            if (this.cUdpManager == null)
            {
                return;
            }
            P2PChannelState p2pState = this.p2pChannelStateManager.Get(userID);
            if (p2pState == null)
            {
                return;
            }
            // The record is removed and P2PChannelClosed raised here directly. When the
            // session-closed callback follows, it finds no record and doesn't raise the event a
            // second time.
            this.cUdpManager.GetStatus().SendDisconnect(p2pState.DestIPE.IPEndPoint_0);
            this.p2pChannelStateManager.Remove(userID);
            this.P2PChannelClosed(p2pState);
        }

        /// <summary>
        /// 是否存在和某用户的P2P连接。
        /// </summary>
        /// <param name="userID">对方的UserID。</param>
        /// <returns></returns>
        public bool IsP2PChannelExist(string userID)
        {
            return this.p2pChannelStateManager.Contains(userID);
        }

        /// <summary>
        /// Returns null when there is no sender or no record for the user. Otherwise it returns the
        /// session server's answer for the channel's destination endpoint.
        /// </summary>
        public bool? IsChannelP2P(string userID)
        {
            if (null == this.cUdpManager)
            {
                return null;
            }
            else
            {
                P2PChannelState channelState = this.GetP2PChannelState(userID);
                if (null == channelState)
                {
                    return null;
                }
                else
                {
                    return this.cUdpManager.GetStatus().IsP2PTunnelIPE(channelState.DestIPE.IPEndPoint_0);
                }
            }
        }

        /// <summary>
        /// 向指定用户发送消息。
        /// </summary>
        /// <param name="userID">对方的UserID。</param>
        /// <param name="msgPacket">消息报文包。</param>
        /// <param name="secondChance">为true时使用异步发送，否则使用阻塞发送。</param>
        /// <param name="actionTypeOnChannelIsBusy"></param>
        /// <returns>是否正确申请了发送</returns>
        public bool SendMessage(string userID, IPacketContract msgPacket, bool secondChance, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            if (this.cUdpManager == null)
            {
                return false;
            }
            P2PChannelState p2pState = this.p2pChannelStateManager.Get(userID);
            if (p2pState == null)
            {
                return false;
            }
            if (!p2pState.Enabled)
            {
                return false;
            }

            // True means the send call returned without throwing. It does not mean the peer
            // received the message. MessageSent is counted only on that path.
            bool success = false;
            try
            {
                if (secondChance) //使用异步发送。
                {
                    this.cUdpManager.SendToEndPointAsync(p2pState.DestIPE.IPEndPoint_0, msgPacket, actionTypeOnChannelIsBusy);
                }
                else //使用阻塞发送。
                {
                    this.cUdpManager.SendToEndPoint(p2pState.DestIPE.IPEndPoint_0, msgPacket, actionTypeOnChannelIsBusy);
                }
                p2pState.MessageSent();
                success = true;
            }
            catch (Exception ee)
            {
                this.logger.Log(ee, "SendMessageToP2P()出现异常。", ErrorLevel.High);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Delegate.Combine with a null list returns the handler itself. Delegate.Remove of a
        /// handler that isn't there leaves the list unchanged.
        /// </summary>
        public void AddPeerConnectedHandler(CbGeneric<IPEndPoint, string> handler)
        {
            this.callbackOnBasic_UdpNeedConnect = (CbGeneric<IPEndPoint, string>)Delegate.Combine(this.callbackOnBasic_UdpNeedConnect, handler);
        }

        public void RemovePeerConnectedHandler(CbGeneric<IPEndPoint, string> handler)
        {
            this.callbackOnBasic_UdpNeedConnect = (CbGeneric<IPEndPoint, string>)Delegate.Remove(this.callbackOnBasic_UdpNeedConnect, handler);
        }

        public void AddFeedbackVacancyHandler(CbGeneric<IPEndPoint, FeedbackVacancyBody> handler)
        {
            this.callbackOnBasic_BasicPacketReceived = (CbGeneric<IPEndPoint, FeedbackVacancyBody>)Delegate.Combine(this.callbackOnBasic_BasicPacketReceived, handler);
        }

        public void RemoveFeedbackVacancyHandler(CbGeneric<IPEndPoint, FeedbackVacancyBody> handler)
        {
            this.callbackOnBasic_BasicPacketReceived = (CbGeneric<IPEndPoint, FeedbackVacancyBody>)Delegate.Remove(this.callbackOnBasic_BasicPacketReceived, handler);
        }

        public void AddPeerDisconnectedHandler(CbGeneric<IPEndPoint> handler)
        {
            this.callbackOnBasic_HolePunchingServerStarted = (CbGeneric<IPEndPoint>)Delegate.Combine(this.callbackOnBasic_HolePunchingServerStarted, handler);
        }

        public void RemovePeerDisconnectedHandler(CbGeneric<IPEndPoint> handler)
        {
            this.callbackOnBasic_HolePunchingServerStarted = (CbGeneric<IPEndPoint>)Delegate.Remove(this.callbackOnBasic_HolePunchingServerStarted, handler);
        }

        public void AddTransferFailedHandler(CbGeneric<IPEndPoint, string, ushort> handler)
        {
            this.callbackOnBasic_UdpConnectStarted = (CbGeneric<IPEndPoint, string, ushort>)Delegate.Combine(this.callbackOnBasic_UdpConnectStarted, handler);
        }

        public void RemoveTransferFailedHandler(CbGeneric<IPEndPoint, string, ushort> handler)
        {
            this.callbackOnBasic_UdpConnectStarted = (CbGeneric<IPEndPoint, string, ushort>)Delegate.Remove(this.callbackOnBasic_UdpConnectStarted, handler);
        }

        /// <summary>
        /// 若已获得外网地址，则将其通知给发送器。
        /// </summary>
        /// <param name="userID"></param>
        public void CloseChannel(string userID)
        {
            // Before the port reply arrives natAgileIPE is null, so nothing is sent.
            if (this.natAgileIPE != null)
            {
                this.packetSender.UpdateAgileAddress(this.natAgileIPE, userID);
            }
        }

        public void ForwardToAgent(string userID, AgileIPE agileIPE, string agentID)
        {
            this.packetSender.UpdateAddress(userID, agileIPE, agentID);
        }

        public void OpenChannel(string userID, ushort port)
        {
            this.packetSender.SetUserPort(userID, port);
        }

        /// <summary>
        /// 处理包含领空信息的反馈报文，并将其与对应的用户关联后转交给发送器。
        /// </summary>
        /// <param name="remoteEP">远程地址</param>
        /// <param name="remotePacket">包含领空的报文包</param>
        public void ReportFeedbackVacancy(IPEndPoint remoteEP, FeedbackVacancyBody remotePacket)
        {
            // This is a linear scan that matches the sender's endpoint with AgileIPE.Equals. If no
            // channel matches, srcUserID stays null and is still passed to UpdateFeedback.
            List<P2PChannelState>.Enumerator itor = this.p2pChannelStateManager.GetAll().GetEnumerator();
            string srcUserID = null;
            while (itor.MoveNext())
            {
                P2PChannelState p2pState = itor.Current;
                if (p2pState.DestIPE.Equals(new AgileIPE(remoteEP)))
                {
                    srcUserID = p2pState.DestUserID;
                    break;
                }
            }
            this.packetSender.UpdateFeedback(srcUserID, remotePacket);
        }

        /// <summary>
        /// 将领空反馈报文通知给订阅者。
        /// </summary>
        /// <param name="userID">对方的UserID。</param>
        /// <param name="remotePacket">包含领空的报文包</param>
        public void RaiseFeedbackVacancy(string userID, FeedbackVacancyBody remotePacket)
        {
            // Feedback for a user with no channel record is dropped. Subscribers get the channel's
            // stored endpoint, not remoteEP.
            P2PChannelState p2pState = this.p2pChannelStateManager.Get(userID);
            if (p2pState == null)
            {
                return;
            }
            if (this.callbackOnBasic_BasicPacketReceived != null)
            {
                this.callbackOnBasic_BasicPacketReceived(p2pState.DestIPE.IPEndPoint_0, remotePacket);
            }
        }

        /// <summary>
        /// 当需要进行UDP连接时将触发的事件。
        /// </summary>
        /// <param name="peerIPE">对方的外部IPEndPoint。</param>
        /// <param name="userID">连接方的UserID。</param>
        public void RaisePeerConnected(IPEndPoint peerIPE, string userID)
        {
            if (this.callbackOnBasic_UdpNeedConnect != null)
            {
                this.callbackOnBasic_UdpNeedConnect(peerIPE, userID);
            }
        }

        /// <summary>
        /// 当要开始UDP连接时将激发的事件。
        /// </summary>
        /// <param name="userID">对方的UserID。</param>
        /// <param name="myUdpPort">本方的Udp端口。</param>
        public void RaiseTransferFailed(string userID, ushort myUdpPort)
        {
            // With no channel record for the user, subscribers are not called.
            P2PChannelState p2pState = this.p2pChannelStateManager.Get(userID);
            if (p2pState == null)
            {
                return;
            }
            if (this.callbackOnBasic_UdpConnectStarted != null)
            {
                this.callbackOnBasic_UdpConnectStarted(p2pState.DestIPE.IPEndPoint_0, userID, myUdpPort);
            }
        }

        /// <summary>
        /// 将对方的UDP端点通知给订阅者。
        /// </summary>
        /// <param name="userID">对方的UserID。</param>
        /// <param name="endPoint">对方的UDP端点。</param>
        public void RaisePeerDisconnected(string userID, IPEndPoint endPoint)
        {
            // Only the endpoint reaches subscribers; userID is not passed on.
            if (this.callbackOnBasic_HolePunchingServerStarted != null)
            {
                this.callbackOnBasic_HolePunchingServerStarted(endPoint);
            }
        }

        /// <summary>
        /// This only disposes the sender. Unlike Close, it does not close sessions, clear records
        /// or reset the port.
        /// </summary>
        public void Dispose()
        {
            if (this.cUdpManager != null)
            {
                this.cUdpManager.Dispose();
            }
        }
        #endregion
    }
}
