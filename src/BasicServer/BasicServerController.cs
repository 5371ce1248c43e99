using System;
using System.Collections.Generic;
using System.Net;
using Catalog;
using ESBasic;
using ESFramework;
using ESFramework.Server.UserManagement;
using ESPlus.Application;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Server;
using PacketContract;
using UserRegistry;
using uRIdgTLYPVFGItpNCOC;
using KickOutContract = SOLTADEX.Communication.Plus.Application.Basic.KickOutContract;
using QueryOnlineContract = SOLTADEX.Communication.Plus.Application.Basic.QueryOnlineContract;
using ResOnlineContract = SOLTADEX.Communication.Plus.Application.Basic.ResOnlineContract;
using ResUsersContract = SOLTADEX.Communication.Plus.Application.Basic.ResUsersContract;
using UserIpeResContract = SOLTADEX.Communication.Plus.Application.Basic.UserIpeResContract;

namespace BasicServer
{
    // Own engine type, written from its callers: the server's handler of the basic messages:
    // logon (checked by the application's IBasicHandler), heartbeat, pings, address and online
    // queries, and kick-out.
    internal class BasicServerController : ServerControllerBase<BasicMessageTypeRoom>, IMessageHandler, IBasicController
    {
        private CbGeneric<string, IPEndPoint> closeConnection;
        private IBasicHandler basicHandler = new EmptyBasicHandler();
        private bool autoRespondHeartBeat;
        private bool groupEnabled;
        private bool useAsP2PServer;
        private bool notifyEnabled = true;

        /// <summary>
        /// Called with a reason and the endpoint of a connection to close.
        /// </summary>
        public void SetCloseConnectionHandler(CbGeneric<string, IPEndPoint> value) { this.closeConnection = value; }
        public void SetCloseConnectionCallback(CbGeneric<string, IPEndPoint> value) { this.closeConnection = value; }
        public void SetBasicHandler(IBasicHandler value) { this.basicHandler = value ?? new EmptyBasicHandler(); }
        public void SetAutoRespondHeartBeat(bool value) { this.autoRespondHeartBeat = value; }
        public void SetGroupEnabled(bool value) { this.groupEnabled = value; }
        public void SetUseAsP2PServer(bool value) { this.useAsP2PServer = value; }
        public void SetP2PEnabled(bool value) { this.useAsP2PServer = value; }

        /// <summary>
        /// Whether a user pushed out by a second logon is told so before its connection closes.
        /// </summary>
        public void SetNotifyEnabled(bool value) { this.notifyEnabled = value; }

        public void Initialize()
        {
            if (this.room == null || this.channelProvider == null || this.userManager == null || this.messageSender == null)
            {
                throw new InvalidOperationException("The basic controller needs its room, channel provider, user manager and sender.");
            }
            if (this.platformUserManager == null)
            {
                this.platformUserManager = new PlatformUsers.ServerPlatformUserManager(this.userManager);
            }
        }

        private IPacketContract Answer<T>(IPacketContract request, int messageType, T body) where T : class
        {
            IMessageEnvelope header = this.channelProvider.Wrap(request.Header);
            header.MessageType = messageType;
            return this.channelProvider.FindChannel222<T>(header, body);
        }

        public IPacketContract ProcessMessage(IPacketContract message)
        {
            IMessageEnvelope header = message.Header;
            int type = header.MessageType;
            string userID = header.UserID;
            if (type == this.room.Logon)
            {
                return this.Logon(message);
            }
            if (type == this.room.HeartBeat)
            {
                ServerUserManager manager = this.userManager as ServerUserManager;
                if (manager != null)
                {
                    manager.ActivateUser(userID);
                }
                return this.autoRespondHeartBeat ? this.Answer<Bootstrap10.StartupInitializer>(message, type, null) : null;
            }
            if (type == this.room.PingByServer || type == this.room.PingAck || type == this.room.PingByP2PChannel)
            {
                if (NetServer.IsServerUser(header.DestUserID))
                {
                    return type == this.room.PingAck ? null : this.Answer<Bootstrap10.StartupInitializer>(message, this.room.PingAck, null);
                }
                this.messageSender.SendMessage(message, header.DestUserID, ActionTypeOnChannelIsBusy.Continue);
                return null;
            }
            if (type == this.room.GetMyIPE)
            {
                IPEndPoint address = message.GetRemoteEndPoint() ?? this.userManager.GetUserAddress(userID);
                return this.Answer<UserIpeResContract>(message, type, address == null ? new UserIpeResContract() : new UserIpeResContract(address.Address.ToString(), address.Port));
            }
            if (type == this.room.Int32_0)
            {
                QueryIPEContract query = this.channelProvider.CreateChannel<QueryIPEContract>(message);
                IPEndPoint address = query == null ? null : this.userManager.GetUserAddress(query.UserID);
                return this.Answer<UserIpeResContract>(message, type, address == null ? new UserIpeResContract(null, 0) : new UserIpeResContract(address.Address.ToString(), address.Port));
            }
            if (type == this.room.GetAllOnlineUsers)
            {
                return this.Answer<ResUsersContract>(message, type, new ResUsersContract(this.platformUserManager.GetOnlineUserList()));
            }
            if (type == this.room.QueryOnline)
            {
                QueryOnlineContract query = this.channelProvider.CreateChannel<QueryOnlineContract>(message);
                bool online = query != null && this.platformUserManager.IsUserOnLine(query.UserID);
                return this.Answer<ResOnlineContract>(message, type, new ResOnlineContract(online));
            }
            if (type == this.room.QueryOnlines)
            {
                List<string> users = this.channelProvider.CreateChannel<List<string>>(message) ?? new List<string>();
                Dictionary<string, bool> result = new Dictionary<string, bool>();
                foreach (string user in users)
                {
                    result[user] = this.platformUserManager.IsUserOnLine(user);
                }
                return this.Answer<Dictionary<string, bool>>(message, type, result);
            }
            if (type == this.room.KickOut)
            {
                KickOutContract kick = this.channelProvider.CreateChannel<KickOutContract>(message);
                if (kick != null)
                {
                    this.KickOut(kick.UserBeKickedOut);
                }
                return null;
            }
            return null;
        }

        private IPacketContract Logon(IPacketContract message)
        {
            string userID = message.Header.UserID;
            ReqLogonContract request = this.channelProvider.CreateChannel<ReqLogonContract>(message) ?? new ReqLogonContract();
            string cause;
            bool accepted;
            try
            {
                accepted = this.basicHandler.VerifyUser(request.SystemToken, userID, request.Password, out cause);
            }
            catch (Exception ex)
            {
                accepted = false;
                cause = ex.Message;
            }
            LogonResult result = accepted ? LogonResult.Succeed : LogonResult.Failed;
            if (accepted)
            {
                IPEndPoint address = message.GetRemoteEndPoint();
                ServerUserManager manager = this.userManager as ServerUserManager;
                UserData replaced = null;
                if (manager != null && !manager.Logon(userID, address, out replaced))
                {
                    result = LogonResult.HadLoggedOn;
                    cause = "The user is already logged on.";
                }
                if (replaced != null)
                {
                    this.PushOut(replaced);
                }
            }
            ResLogonContract response = new ResLogonContract(result, result == LogonResult.Succeed ? null : cause, this.useAsP2PServer, this.groupEnabled, this.useAsP2PServer);
            return this.Answer<ResLogonContract>(message, this.room.Logon, response);
        }

        private void Notify(string userID, IPEndPoint address, int messageType)
        {
            IPacketContract notice = this.channelProvider.ConnectChannel222<Bootstrap10.StartupInitializer>(NetServer.SystemUserID, messageType, null, userID);
            this.messageSender.SendMessage(notice, address, ActionTypeOnChannelIsBusy.Continue);
        }

        private void PushOut(UserData old)
        {
            if (this.notifyEnabled)
            {
                this.Notify(old.UserID, old.Address, this.room.BeingPushedOutNotify);
            }
            if (this.closeConnection != null)
            {
                this.closeConnection("logged on again elsewhere", old.Address);
            }
        }

        public void KickOut(string userID)
        {
            IPEndPoint address = this.userManager.GetUserAddress(userID);
            if (address == null)
            {
                return;
            }
            this.Notify(userID, address, this.room.BeingKickedOutNotify);
            if (this.closeConnection != null)
            {
                this.closeConnection("kicked out", address);
            }
        }
    }
}
