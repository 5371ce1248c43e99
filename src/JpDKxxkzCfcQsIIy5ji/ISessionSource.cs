// Stands in for the lost P2P controller of the client engine (the renamed twin of ESPlus's
// P2PController): it runs the UDP P2P channel connector, asks the server for other users'
// addresses, and registers this client's own P2P address once its public UDP port is known.
// (Named like an interface by the obfuscator; its callers create it with new.)
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using ChannelModels;
using egmMiie3siFalXw3wql;
using ESBasic;
using ESBasic.Loggers;
using iq2Lyk3GttYKOvl8fGk;
using Messaging4;
using MLPhNjeq84kvrlnrba1;
using P2P.Sessions;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Basic.Server.UserManagement;
using SOLTADEX.Communication.Plus.Application.P2PSession;
using TdZt8FexoBF9h8IemTf;
using Uwt1mk3mom5fB3F5Y0v;

namespace JpDKxxkzCfcQsIIy5ji
{
    internal class ISessionSource : IP2PChannelBase, P2PChannelManager
    {
        private AgileIPEndPoint serverEndPoint;
        private IAgileLogger logger = new EmptyAgileLogger();
        private Connection2 connection;
        private IP2PSessionManager sessionManager;
        private P2PSessionMessageTypeRoom messageTypeRoom;
        private P2PChannelConnector connector;
        private YCyabL3foebUMLLC026 setting;
        private string publicIP;

        public event CbGeneric<string> P2PConnectFailed;
        public event CbGeneric<RelayMessage> P2PChannelOpened;
        public event CbGeneric<RelayMessage> P2PChannelClosed;
        public event CbGeneric AllP2PChannelClosed;

        public void SetP2PServerEndPoint(AgileIPEndPoint value) { this.serverEndPoint = value; }
        public void SetLogger(IAgileLogger value) { this.logger = value ?? new EmptyAgileLogger(); }
        public void SetConnection(Connection2 value) { this.connection = value; }
        public void SetSessionManager(IP2PSessionManager value) { this.sessionManager = value; }
        public void SetMessageTypeRoom(P2PSessionMessageTypeRoom value) { this.messageTypeRoom = value; }

        /// <summary>
        /// Starts the UDP P2P channel connector. The server reports this client's public address;
        /// once the public UDP port is known, the P2P address is registered with the server.
        /// </summary>
        public void Initialize(string userID, bool securityLogEnabled)
        {
            this.connector = new P2PChannelConnector(this.serverEndPoint, this.connection, this.messageTypeRoom, securityLogEnabled, this.logger);
            this.connector.P2PChannelOpened += new CbGeneric<RelayMessage>(this.OnChannelOpened);
            this.connector.P2PChannelClosed += new CbGeneric<RelayMessage>(this.OnChannelClosed);
            this.connector.PublicUdpPortReceived += new CbGeneric(this.OnPublicUdpPortReceived);
            this.publicIP = this.sessionManager.GetLocalEndPoint().Address.ToString();
            this.connector.StartSession(userID, this.publicIP);
        }

        private void OnPublicUdpPortReceived()
        {
            try
            {
                P2PAddress address = new P2PAddress(this.publicIP, 0, this.connector.GetPublicUdpPort(), GetPrivateIP(), 0, this.connector.GetChannelCount());
                this.sessionManager.UpdateP2PAddress(address);
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, typeof(ISessionSource).Name, ErrorLevel.Standard);
            }
        }

        private static string GetPrivateIP()
        {
            foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address.ToString();
                }
            }
            return IPAddress.Loopback.ToString();
        }

        private void OnChannelOpened(RelayMessage channel)
        {
            if (this.P2PChannelOpened != null)
            {
                this.P2PChannelOpened(channel);
            }
        }

        private void OnChannelClosed(RelayMessage channel)
        {
            if (this.P2PChannelClosed != null)
            {
                this.P2PChannelClosed(channel);
            }
        }

        /// <summary>The UDP channel connector, which keeps the channels by user.</summary>
        public P2PChannelConnector GetUdpChannelManager()
        {
            return this.connector;
        }

        /// <summary>The TCP P2P channel manager; this copy of the engine has none.</summary>
        public P2PChannelConnector GetTcpChannelManager()
        {
            return null;
        }

        public P2PChannelConnector GetP2PChannelEngine()
        {
            return this.connector;
        }

        public YCyabL3foebUMLLC026 GetSetting()
        {
            return this.setting;
        }

        public void SetSetting(YCyabL3foebUMLLC026 value)
        {
            this.setting = value;
        }

        /// <summary>Asks the server for the user's address, invites the user and connects in the background.</summary>
        public void P2PConnectAsyn(string userID)
        {
            if (this.connector == null || this.connector.IsP2PChannelExist(userID))
            {
                return;
            }
            try
            {
                UserAddressInfo info = this.sessionManager.GetUserAddressInfo(userID);
                if (info == null || info.P2PAddress_0 == null)
                {
                    this.RaiseConnectFailed(userID);
                    return;
                }
                this.sessionManager.AddUser(userID);
                this.connector.RemoveUserAddress(info);
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, typeof(ISessionSource).Name, ErrorLevel.Standard);
                this.RaiseConnectFailed(userID);
            }
        }

        private void RaiseConnectFailed(string userID)
        {
            if (this.P2PConnectFailed != null)
            {
                this.P2PConnectFailed(userID);
            }
        }

        public bool IsP2PChannelExist(string userID)
        {
            return this.connector != null && this.connector.IsP2PChannelExist(userID);
        }

        public bool? IsP2PChannelBusy(string userID)
        {
            return this.connector == null ? null : this.connector.IsChannelBusy(userID);
        }

        public Dictionary<string, RelayMessage> GetP2PChannels()
        {
            return this.connector == null ? new Dictionary<string, RelayMessage>() : this.connector.GetChannelTable();
        }

        public RelayMessage GetP2PChannel(string userID)
        {
            return this.connector == null ? null : this.connector.GetChannel(userID);
        }

        public bool OpenChannel(string userID, IPacket packet, bool withRetry, ActionTypeOnChannelIsBusy action)
        {
            return this.connector != null && this.connector.OpenChannel(userID, packet, withRetry, action);
        }

        public void CloseUserChannels(string userID)
        {
            if (this.connector != null)
            {
                this.connector.CloseChannel(userID);
            }
        }

        public void CloseAll()
        {
            if (this.connector != null)
            {
                this.connector.ClearChannels();
                this.connector.Close();
                if (this.AllP2PChannelClosed != null)
                {
                    this.AllP2PChannelClosed();
                }
            }
        }
    }
}
