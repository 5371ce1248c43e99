using System;
using System.Net;
using ESBasic;
using ESFramework;
using ESFramework.Server;
using ESFramework.Server.UserManagement;
using ESPlus.Application.P2PSession;
using Messaging5;
using PacketContract;
using ProviderFactories;
using Server.Nodes;
using Gd2hs95etX3hlMJpr7p;
using JIS3ud5HZBuQCsj430w;
using UserManager = UserRegistry.ServerUserManager;

namespace UserConnectionBridge
{
    class ServerUserBridge : IServerHost
    {
        ClientConnection connection;
        IPeerConnection channel;
        UserManager userManager;
        bool bSameHost;
        P2PSessionMessageTypeRoom chatMessageRoom;

        public event CbGeneric<string, IPEndPoint, bool> UserConnected;
        public event CbGeneric<string> UserDisconnected;

        public ServerUserBridge()
        {
            this.bSameHost = false;
            this.chatMessageRoom = null;

            this.UserConnected += new CbGeneric<string, IPEndPoint, bool>(IgnoreUserConnected);
            this.UserDisconnected += new CbGeneric<string>(IgnoreUserDisconnected);
        }

        #region 镜像服务器登录相关
        public void ProcessPeerMessage(string serverIP, int serverPort, ClientConnection connection, P2PSessionMessageTypeRoom chatMessageRoom)
        {
            this.connection = connection;
            this.chatMessageRoom = chatMessageRoom;
            this.bSameHost = this.connection.GetRemoteHost() == serverIP;

            this.SetupChannel();
        }

        private void SetupChannel()
        {
            IPeerConnection source = (IPeerConnection)this.connection;

            this.channel = InstanceFactory.CreateHandler(source.GetEncoder());
            this.channel.SetPort(source.Port);
            this.channel.SetRemoteHost(null);
            ((PortListener)this.channel).SetActive(true);
            ((PortListener)this.channel).SetServerHost(this);
            this.channel.SetSettings(source.GetSettings());
            this.channel.SetLogger(source.GetLogger());
            this.channel.SetReceiveBufferSize(source.GetReceiveBufferSize());
            this.channel.SetState(source.GetState());
            this.channel.SetSendBufferSize(source.GetSendBufferSize());
            this.channel.SocketSendBuffSize = source.SocketSendBuffSize;
            ((PortListener)this.channel).SetPeerId(this.connection.GetEndpointId());

            this.userManager = new UserManager();
            this.userManager.RelogonMode = RelogonMode.ReplaceOld;
            this.userManager.SetMaxSessions(0);
            this.userManager.RegisterPeerSession((PortListener)this.channel);

            this.userManager.SomeOneConnected += new CbGeneric<UserData>(userManager_SomeLogon);
            this.userManager.SomeOneDisconnected += new CbGeneric<UserData, DisconnectedType>(userManager_SomeoneLogOff);
            this.userManager.Initialize();
            this.channel.Initialize();
        }

        void userManager_SomeoneLogOff(UserData a, DisconnectedType b)
        {
            this.UserDisconnected.Invoke(a.UserID);
        }

        void userManager_SomeLogon(UserData a)
        {
            this.UserConnected.Invoke(a.UserID, a.Address, !bSameHost);
        }

        public void DisposeConnection()
        {
            ((IDisposable)this.channel).Dispose();
        }

        public void CloseConnection()
        {
            ((PortListener)this.channel).Shutdown();
            ((IDisposable)this.channel).Dispose();
        }

        public void Reinitialize()
        {
            this.SetupChannel();
        }


        public void DisconnectUser(string userID)
        {
            IPEndPoint address = this.userManager.GetUserAddress(userID);
            if (address != null)
            {
                ((PortListener)this.channel).NotifyDisconnected(address, DisconnectedType.NetworkInterrupted);
            }
        }

        public bool? IsUserChannelBusy(string userID)
        {
            IPEndPoint address = this.userManager.GetUserAddress(userID);
			if (address == null)
			{
				return null;
			}
            return ((IServerNode)this.channel).IsChannelBusy(address);
        }

        public bool IsUserConnected(string userID)
        {
            return this.userManager.IsUserOnLine(userID);
        }


        public void SendData(string userID, IPacketContract data, bool bReliable, ActionTypeOnChannelIsBusy actionType)
        {
            IPEndPoint address = this.userManager.GetUserAddress(userID);
            if (address != null)
            {
				if (bReliable)
				{
					((IServerNode)this.channel).SendToEndPointAsync(address, data, actionType);
					return;
				}
                ((IServerNode)this.channel).SendToEndPoint(address, data, actionType);
            }
        }

        public bool AllowMessage(IPEndPoint iep, ConnectionState state, IPacketContract packet)
        {
            bool bAccepted = state != ConnectionState.None || packet.Header.MessageType == this.chatMessageRoom.TcpP2PChannelTest;
            if (!bAccepted)
            {
                return false;
            }

            if (state == ConnectionState.None)
            {
                ((PortListener)this.channel).RegisterAddress(iep, packet.Header.UserID);
            }
            return true;
        }

        private static void IgnoreUserConnected(object obj, object obj2, bool flag)
        {
        }

        private static void IgnoreUserDisconnected(object obj)
        {
        }


        #endregion


    }
}
