using ESBasic.Loggers;
using SOLTADEX.Communication.Basic;
using ESBasic.ObjectManagement.Managers;
using System;
using System.Collections.Generic;
using SOLTADEX.Communication.Plus.Application.P2PSession;
using SOLTADEX.Communication.Basic.Server.UserManagement;
using TdZt8FexoBF9h8IemTf;
using ChannelModels;
using Channels.Peers;

namespace PeerNetwork
{
    partial class PeerConnectionManager
    {
        public void Configure(string natServerPublicIP, Connection2 ProxyPassive, IAgileLogger logger)
        {
            this.proxyPassive = ProxyPassive;
            this.logger = logger;
            this.natServerPublicIP = natServerPublicIP;
        }

        public void Shutdown()
        {
            this.DisposeAllConnections();
        }


        /// <summary>
        /// Public address first, then private. Already tracked users are skipped so a second call
        /// never opens a parallel link.
        /// </summary>
        public void ConnectToUser(UserAddressInfo user)
        {
            if (this.tempChannelManager.Contains(user.UserID))
            { return; }

            // Both peers sit behind the relay's public address, so only the private address can
            // reach the user and the public one is not tried.
            if (user.P2PAddress_0.PublicIP == this.natServerPublicIP)
            {//如果和和NAT服务器在同一个公网IP下, 则只联系私网IP.
                this.CreateChannel(user.UserID, new AgileIPEndPoint(user.P2PAddress_0.PrivateIP, user.P2PAddress_0.PrivateTcpPort));
                return;
            }

            this.CreateChannel(user.UserID, new AgileIPEndPoint(user.P2PAddress_0.PublicIP, user.P2PAddress_0.PublicTcpPort));
            // CreateChannel tracks the user only when the link came up, so this check tells
            // whether the public attempt succeeded.
            if (this.tempChannelManager.Contains(user.UserID))
            { return; }

            this.CreateChannel(user.UserID, new AgileIPEndPoint(user.P2PAddress_0.PrivateIP, user.P2PAddress_0.PrivateTcpPort));
        }

        /// <summary>
        /// One handler is shared by every link, so every tracked link is scanned for the ones no
        /// longer connected.
        /// </summary>
        private void OnConnectionInterrupted()
        {
            try
            {
                List<string> closedList = new List<string>();
                foreach (string userID in this.tempChannelManager.GetKeyList())
                {
                    Connection2 t = this.tempChannelManager.Get(userID);
                    if (t != null && !t.Connected)
                    { closedList.Add(userID); }
                }

                // Removal runs before any event, so handlers already see IsConnected return false
                // for these users.
                foreach (string userID in closedList)
                {
                    this.tempChannelManager.Remove(userID);
                }

                foreach (string userID in closedList)
                {
                    this.ConnectionInterrupted_m(userID);
                }

            }
            catch (Exception ee)
            {
                this.logger.Log(ee, "NATConnector.OnConnectionInterrupted", ErrorLevel.Standard);
            }
        }

        public void DisconnectPeer(string userID)
        {
            Connection2 channel = this.tempChannelManager.Get(userID);
            if (channel == null)
            { return; }

            channel.Dispose();
            this.tempChannelManager.Remove(userID);
            this.ConnectionInterrupted_m(userID);
        }

        /// <summary>
        /// Links are closed and dropped without raising disconnected events.
        /// </summary>
        public void DisposeAllConnections()
        {
            if (this.tempChannelManager != null)
            {
                foreach (Connection2 item in this.tempChannelManager.GetAll())
                {
                    item.Dispose();
                }
                this.tempChannelManager.Clear();
            }
        }

        /// <summary>
        /// True while a link is tracked, not a live check of the socket.
        /// </summary>
        public bool IsConnected(string userID)
        {
            return this.tempChannelManager.Contains(userID);
        }

        /// <summary>
        /// A user with no tracked link gets nothing sent and no error.
        /// </summary>
        public void SendMessage(string targetUserID, IPacket packet, bool waitCallback, ActionTypeOnChannelIsBusy task)
        {
            Connection2 t = this.tempChannelManager.Get(targetUserID);
            if (t == null)
            { return; }
            ((IPeerChannel)t).SendPacket(packet, waitCallback, task);
        }

        /// <summary>
        /// Null means no link. Otherwise this is the link's busy state.
        /// </summary>
        public bool? GetConnectedState(string userID)
        {
            Connection2 channel = this.tempChannelManager.Get(userID);
            if (channel == null)
            { return null; }
            return channel.IsBusy();
        }
    }
}
