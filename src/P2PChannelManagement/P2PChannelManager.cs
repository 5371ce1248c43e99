using System;
using System.Collections.Generic;
using System.Net;
using ESBasic;
using ESBasic.Loggers;
using ESBasic.ObjectManagement.Managers;
using ESFramework;
using ESFramework.Core;
using ESPlus.Application.P2PSession;
using ESPlus.Application.P2PSession.Passive;
using Bootstrap10;
using ChannelProvider;
using LoggerBinding;
using MessageSending;
using Messaging5;
using PacketContract;
using PeerNetwork2;
using UserConnectionBridge;
using ValueObserver;


namespace P2PChannelManagement
{
    /// <summary>
    /// P2P通道集合管理类
    /// </summary>
    internal class P2PChannelManager : IDisposable, IMessageSender, IP2PChannelManager
    {
        /// <summary>
        /// 当打开“与指定用户”的P2P通道时触发
        /// </summary>
        public event CbGeneric<P2PChannelState> P2PChannelOpened;

        /// <summary>
        /// 当关闭“与指定用户”的P2P通道时触发
        /// </summary>
        public event CbGeneric<P2PChannelState> P2PChannelClosed;



        /// <summary>
        /// One state per remote user, keyed by userID; a user with no entry counts as having no
        /// channel.
        /// </summary>
        private ObjectManager<string, P2PChannelState> dicP2PChannelState = new ObjectManager<string, P2PChannelState>();//key: userID

        private string localUserID;
        private ServerUserBridge serverUserBridge;
        private PeerConnectionManager peerConnectionManager;
        private ClientConnection connection;
        private P2PSessionMessageTypeRoom TCPMessageRoom;
        private bool channelEnabled;
        private object connectContext;

        private IAgileLogger logger;



        #region Init

        public void SetRemoteEndPoint(ClientConnection connection)
        {
            this.connection = connection;
        }

        public void SetLogger(IAgileLogger logger)
        {
            // A null logger becomes an EmptyAgileLogger, so later Log calls always have a target
            // once this has run.
            this.logger = logger == null ? new EmptyAgileLogger() : logger;
        }

        public void SetMessageTypeRoom(P2PSessionMessageTypeRoom tcpMessageRoom)
        {
            this.TCPMessageRoom = tcpMessageRoom;
        }

        public bool IsChannelEnabled()
        {
            return this.channelEnabled;
        }

        public void SetChannelEnabled(bool enabled)
        {
            this.channelEnabled = enabled;
        }

        public int GetRemotePort()
        {
            // Needs SetRemoteEndPoint first, with a connection that implements IPeerConnection;
            // otherwise the cast or the Port read throws.
            return ((IPeerConnection)this.connection).Port;
        }

        #endregion


       

        #region IP2PChannelManager 成员

        #region P2P连接建立的发起与接收

        private void EstablishP2PChannel(string remoteUserID, IPEndPoint remoteIPE, bool enabled)
        {
            P2PChannelState state = new P2PChannelState(remoteUserID, ProtocolType.TCP, new AgileIPE(remoteIPE), DateTime.Now, true, enabled);
            // Enabled takes the manager-wide flag at creation, and SendMessage refuses any user
            // whose state is disabled.
            state.Enabled = this.channelEnabled;

            // The state must be stored before the test message below, because SendMessage returns
            // false for users without a state.
            this.dicP2PChannelState.Add(remoteUserID, state);
            if (P2PChannelOpened != null)
            {
                P2PChannelOpened(state);
            }

            // Each cast here requires the connection's settings, state and config to be of these
            // exact types, or it throws.
            IChannelProvider provider = (IChannelProvider)((IPeerConnection)this.connection).GetSettings();
            IPacketContract request = provider.ConnectChannel222<StartupInitializer>(this.localUserID, this.TCPMessageRoom.TcpP2PChannelTest, null, remoteUserID);
            ILoggerBinding binding = (ILoggerBinding)((IPeerConnection)this.connection).GetState();
            IValueObserver observer = binding.GetConfig();
            IPacketContract ret = observer.Transform(request);
            // Like any other message, this goes over the peer link if one exists, otherwise
            // through the server; a failure is only logged.
            this.SendMessage(remoteUserID, ret, false, ActionTypeOnChannelIsBusy.Continue);
        }

        //某个对方的链路断开了.
        private void EnsureP2PChannelLost(string remoteUserID)
        {
            // An unknown user returns quietly, so P2PChannelClosed fires at most once per stored
            // state.
            P2PChannelState state = this.dicP2PChannelState.Get(remoteUserID);
            if (state == null)
            {
                return;
            }

            this.dicP2PChannelState.Remove(remoteUserID);
            if (P2PChannelClosed != null)
            {
                P2PChannelClosed(state);
            }
        }




        #endregion

        #region P2P连接
        public void P2PConnectAsyn(UserAddressInfo peerUser)
        {
            CbGeneric<UserAddressInfo> ps = new CbGeneric<UserAddressInfo>(this.HandleUserAddress);
            // Runs on a thread-pool thread and returns at once; with no callback, neither the
            // result nor any exception reaches the caller.
            ps.BeginInvoke(peerUser, null, null);
        }

        public void HandleUserAddress(UserAddressInfo peerUser)
        {
            // Without a connect context, no connection is attempted.
            if (this.connectContext == null)
            {
                return;
            }

            // Users already connected through the server bridge are skipped.
            if (this.serverUserBridge.IsUserConnected(peerUser.UserID))
            {
                return;
            }

            this.peerConnectionManager.ConnectToUser(peerUser);
        }

        public void RemovePeer(string userID)
        {
            this.serverUserBridge.DisconnectUser(userID);
            this.peerConnectionManager.DisconnectPeer(userID);
        }

        #endregion

        #region P2P管理
        //客户端关闭时,关闭所有的连接.
        public void Shutdown()
        {
            // States are dropped without raising P2PChannelClosed.
            this.dicP2PChannelState.Clear();
            this.serverUserBridge.CloseConnection();
            this.peerConnectionManager.DisposeAllConnections();
        }

        public void StopServices()
        {
            this.serverUserBridge.Reinitialize();
            this.peerConnectionManager.ClearState();
        }

        public void Dispose()
        {
            this.serverUserBridge.DisposeConnection();
            this.peerConnectionManager.Shutdown();
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 获取当前的P2P链路状态
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, P2PChannelState> GetP2PChannelState()
        {
            return this.dicP2PChannelState.ToDictionary();
        }

        /// <summary>
        /// 获取与指定用户的P2P链路状态,如果没有则返回null
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public P2PChannelState GetP2PChannelState(string userID)
        {
            return this.dicP2PChannelState.Get(userID);
        }

        /// <summary>
        /// 向某个用户发送数据;
        /// </summary>
        public bool SendMessage(string remoteUserID, IPacketContract msg, bool encrypt, ActionTypeOnChannelIsBusy ation)
        {
            P2PChannelState state = this.dicP2PChannelState.Get(remoteUserID);
            // Nothing is sent when no state exists or it is disabled.
            if (state == null || !state.Enabled)
            {
                return false;
            }

            bool succeed;
            try
            {
                // A direct peer connection is preferred; the server is used only when none exists.
                if (this.peerConnectionManager.HasConnection(remoteUserID))
                {
                    this.peerConnectionManager.SendMessage(remoteUserID, msg, encrypt, ation);
                }
                else//通过服务器通道发送
                {
                    this.serverUserBridge.SendData(remoteUserID, msg, encrypt, ation);
                }

                // Counted as sent only when neither send path threw.
                state.MessageSent();
                succeed = true;
            }
            catch (Exception ee)
            {
                // Any send failure is logged and reported as false; no other path is tried here.
                logger.Log(ee, "无法通过P2P通道发送此消息,转移到服务器通道发送.", ErrorLevel.High);
                succeed = false;
            }

            return succeed;
        }



        /// <summary>
        /// 本地是否缓存了与指定用户的P2P链路.
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public bool IsP2PChannelExist(string userID)
        {
            return this.dicP2PChannelState.Contains(userID);
        }

        // Whether the P2P link to the user is busy.
        public bool? IsP2PChannelBusy(string userID)
        {
            P2PChannelState state = this.GetP2PChannelState(userID);
            if (state == null)
            {
                return null;
            }

            // The peer manager's answer wins; the server bridge is asked only when that answer is
            // null, and null means neither knows.
            bool? ret = this.peerConnectionManager.IsChannelBusy(userID);
            if (ret != null)
            {
                return ret;
            }

            ret = this.serverUserBridge.IsUserChannelBusy(userID);
            if (ret != null)
            {
                return ret;
            }

            return null;
        }


        #endregion
        #endregion

        
    }
}
