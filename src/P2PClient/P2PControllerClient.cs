using System;
using System.Collections.Generic;
using ESBasic;
using ESBasic.Loggers;
using ESFramework;
using ESFramework.Engine.Udp.Reliable;
using ESPlus.Application.P2PSession;
using ESPlus.Application.P2PSession.Passive;
using Messaging5;
using P2P.Users;
using P2PConnections;
using PacketContract;

namespace P2PClient
{
    // Own engine type, written from its callers: the client's P2P controller. It asks the server
    // for a user's P2P address, invites the user, lets the TCP channel manager connect, and sends
    // over an open channel; without one the engine sends through the server.
    internal class P2PControllerClient : IP2PController, IP2PChannelSource, IDisposable
    {
        private AgileIPE p2pServerAddress;
        private IAgileLogger logger = new EmptyAgileLogger();
        private ClientConnection connection;
        private IP2PUserDirectory userDirectory;
        private P2PSessionMessageTypeRoom room;
        private P2PChannelManagement.P2PChannelManager tcpManager;

        public event CbGeneric<P2PChannelState> P2PChannelOpened;
        public event CbGeneric<P2PChannelState> P2PChannelClosed;

        public void SetP2PServerAddress(AgileIPE value) { this.p2pServerAddress = value; }
        public void SetLogger(IAgileLogger value) { this.logger = value ?? new EmptyAgileLogger(); }
        public void SetConnection(ClientConnection value) { this.connection = value; }
        public void SetUserDirectory(IP2PUserDirectory value) { this.userDirectory = value; }
        public void SetMessageTypeRoom(P2PSessionMessageTypeRoom value) { this.room = value; }

        public AgileIPE P2PServerAddress
        {
            get { return this.p2pServerAddress; }
        }

        public void Initialize(string userID, bool securityLogEnabled)
        {
            this.tcpManager = new P2PChannelManagement.P2PChannelManager();
            this.tcpManager.SetLogger(this.logger);
            this.tcpManager.SetRemoteEndPoint(this.connection);
            this.tcpManager.SetMessageTypeRoom(this.room);
            this.tcpManager.SetChannelEnabled(true);
            this.tcpManager.P2PChannelOpened += new CbGeneric<P2PChannelState>(this.OnOpened);
            this.tcpManager.P2PChannelClosed += new CbGeneric<P2PChannelState>(this.OnClosed);
        }

        private void OnOpened(P2PChannelState state)
        {
            if (this.P2PChannelOpened != null)
            {
                this.P2PChannelOpened(state);
            }
        }

        private void OnClosed(P2PChannelState state)
        {
            if (this.P2PChannelClosed != null)
            {
                this.P2PChannelClosed(state);
            }
        }

        public P2PChannels4.P2PChannelManager GetUdpChannelManager()
        {
            return null;
        }

        public P2PChannelManagement.P2PChannelManager GetTcpChannelManager()
        {
            return this.tcpManager;
        }

        public void P2PConnectAsyn(string userID)
        {
            if (this.tcpManager == null || this.IsP2PChannelExist(userID))
            {
                return;
            }
            UserAddressInfo info = this.userDirectory.GetUserData(userID);
            if (info == null || info.P2PAddress_0 == null)
            {
                return;
            }
            this.userDirectory.AddUser(userID);
            this.tcpManager.P2PConnectAsyn(info);
        }

        public void CloseP2PChannel(string userID)
        {
            if (this.tcpManager != null)
            {
                this.tcpManager.RemovePeer(userID);
            }
        }

        public bool IsP2PChannelExist(string userID)
        {
            return this.tcpManager != null && this.tcpManager.IsP2PChannelExist(userID);
        }

        public P2PChannelState GetP2PChannelState(string userID)
        {
            return this.tcpManager == null ? null : this.tcpManager.GetP2PChannelState(userID);
        }

        public Dictionary<string, P2PChannelState> GetP2PChannelState()
        {
            return this.tcpManager == null ? new Dictionary<string, P2PChannelState>() : this.tcpManager.GetP2PChannelState();
        }

        public IUdpSessionStateViewer GetUdpSessionStateViewer()
        {
            return null;
        }

        /// <summary>
        /// False when there is no usable channel to the user or the send failed.
        /// </summary>
        public bool SendByP2PChannel(IPacketContract message, string userID, bool post, ActionTypeOnChannelIsBusy action)
        {
            return this.tcpManager != null && this.tcpManager.SendMessage(userID, message, false, action);
        }

        public void Dispose()
        {
            if (this.tcpManager != null)
            {
                this.tcpManager.Shutdown();
            }
        }
    }
}
