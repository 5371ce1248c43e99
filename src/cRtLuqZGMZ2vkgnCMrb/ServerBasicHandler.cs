// Stands in for the lost basic message handler of the server engine: logon (checked by the
// verifier), heartbeat, pings, address and online queries, and kick-out. Logged-on users go into
// the user manager; kicking a user out is its name notification.
using System;
using System.Collections.Generic;
using System.Net;
using ChannelMessaging;
using ChannelModels;
using Closing;
using ESBasic;
using MessageRouting;
using Messaging14;
using NameNotifier;
using NES1BfUyCM84TPxKS3r;
using PacketFactories;
using PeerSessions;
using Security.Auth;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Application.Basic;
using UQ3MwrPnN12MYDxrfeO;

namespace cRtLuqZGMZ2vkgnCMrb
{
    internal class ServerBasicHandler : IMessageProcessor, INameNotifier
    {
        private CbGeneric<string, IPEndPoint> userLoggedOn;
        private BasicMessageTypeRoom room;
        private HHBUgYw30BcMLIXyDgn.ChatClient6 userManager;
        private IPacketFactory packetFactory;
        private IChannelSender sender;
        private bool autoRespondHeartBeat;
        private IUserVerifier2 verifier;
        private IMemberSink memberSink;
        private bool groupEnabled;
        private bool useAsP2PServer;
        private bool tracingEnabled;

        /// <summary>Called with the user and endpoint of each accepted logon.</summary>
        public void SetUserLoggedOnHandler(CbGeneric<string, IPEndPoint> handler) { this.userLoggedOn = handler; }
        public void SetRoom(BasicMessageTypeRoom value) { this.room = value; }
        public void SetUserManager(HHBUgYw30BcMLIXyDgn.ChatClient6 value) { this.userManager = value; }
        public void SetPacketFactory(IPacketFactory value) { this.packetFactory = value; }
        public void SetSender(IChannelSender value) { this.sender = value; }
        public void SetAutoRespondHeartBeat(bool value) { this.autoRespondHeartBeat = value; }
        public void SetVerifier(IUserVerifier2 value) { this.verifier = value; }
        public void SetMemberSink(IMemberSink value) { this.memberSink = value; }
        public void SetGroupEnabled(bool value) { this.groupEnabled = value; }
        public void SetUseAsP2PServer(bool value) { this.useAsP2PServer = value; }
        public void SetTracingEnabled(bool value) { this.tracingEnabled = value; }

        public void CheckSettings()
        {
            if (this.room == null || this.userManager == null || this.packetFactory == null || this.sender == null)
            {
                throw new InvalidOperationException(typeof(ServerBasicHandler).Name);
            }
        }

        private static string ServerUserID
        {
            get { return Resources3.StringTable.GetString(152308); }
        }

        public bool CanProcess(int messageType)
        {
            return this.room.Contains(messageType);
        }

        private IPacket Answer<T>(IPacket request, int messageType, T body) where T : class
        {
            IMessage header = this.packetFactory.Normalize(request.Header);
            header.MessageType = messageType;
            return this.packetFactory.Attach222<T>(header, body);
        }

        public IPacket ProcessMessage(IPacket packet)
        {
            IMessage header = packet.Header;
            int type = header.MessageType;
            if (type == this.room.Logon)
            {
                return this.Logon(packet, header);
            }
            if (type == this.room.HeartBeat)
            {
                return this.autoRespondHeartBeat ? this.Answer<DefaultPayload>(packet, type, null) : null;
            }
            if (type == this.room.PingByServer || type == this.room.PingByP2PChannel || type == this.room.PingAck)
            {
                if (string.IsNullOrEmpty(header.DestUserID) || header.DestUserID == ServerUserID)
                {
                    return type == this.room.PingAck ? null : this.Answer<DefaultPayload>(packet, this.room.PingAck, null);
                }
                this.sender.Reset(packet, ActionTypeOnChannelIsBusy.Continue);
                return null;
            }
            if (type == this.room.GetMyIPE)
            {
                IPEndPoint address = packet.GetSourceEndPoint() as IPEndPoint ?? this.userManager.GetUserEndPoint(header.UserID);
                return this.Answer<UserIpeResContract>(packet, type, address == null ? new UserIpeResContract() : new UserIpeResContract(address.Address.ToString(), address.Port));
            }
            if (type == this.room.Int32_0)
            {
                QueryIPEContract query = this.packetFactory.Create<QueryIPEContract>(packet);
                IPEndPoint address = query == null ? null : this.userManager.GetUserEndPoint(query.UserID);
                return this.Answer<UserIpeResContract>(packet, type, address == null ? new UserIpeResContract(null, 0) : new UserIpeResContract(address.Address.ToString(), address.Port));
            }
            if (type == this.room.GetAllOnlineUsers)
            {
                return this.Answer<ResUsersContract>(packet, type, new ResUsersContract(this.userManager.GetOnlineUserList()));
            }
            if (type == this.room.QueryOnline)
            {
                QueryOnlineContract query = this.packetFactory.Create<QueryOnlineContract>(packet);
                return this.Answer<ResOnlineContract>(packet, type, new ResOnlineContract(query != null && this.IsOnline(query.UserID)));
            }
            if (type == this.room.QueryOnlines)
            {
                List<string> users = this.packetFactory.Create<List<string>>(packet) ?? new List<string>();
                Dictionary<string, bool> result = new Dictionary<string, bool>();
                foreach (string user in users)
                {
                    result[user] = this.IsOnline(user);
                }
                return this.Answer<Dictionary<string, bool>>(packet, type, result);
            }
            if (type == this.room.KickOut)
            {
                KickOutContract kick = this.packetFactory.Create<KickOutContract>(packet);
                if (kick != null)
                {
                    this.NotifyName(kick.UserBeKickedOut);
                }
            }
            return null;
        }

        private bool IsOnline(string userID)
        {
            return this.memberSink != null ? this.memberSink.IsUserOnLine(userID) : this.userManager.IsUserOnLine(userID);
        }

        private IPacket Logon(IPacket packet, IMessage header)
        {
            string userID = header.UserID;
            ReqLogonContract request = this.packetFactory.Create<ReqLogonContract>(packet) ?? new ReqLogonContract();
            string cause = null;
            bool accepted;
            try
            {
                accepted = this.verifier == null || this.verifier.VerifyUser(request.SystemToken, userID, request.Password, out cause);
            }
            catch (Exception ex)
            {
                accepted = false;
                cause = ex.Message;
            }
            IPEndPoint address = packet.GetSourceEndPoint() as IPEndPoint;
            if (accepted)
            {
                PeerSession old = this.userManager.GetSession(userID);
                if (old != null && old.EndPoint != null && !old.EndPoint.Equals(address))
                {
                    // A second logon pushes the first one out.
                    this.Notify(userID, this.room.BeingPushedOutNotify);
                }
                this.userManager.Register(new PeerSession(userID, address, 0, header.GetClientKind(), DateTime.Now));
                if (this.userLoggedOn != null)
                {
                    this.userLoggedOn(userID, address);
                }
            }
            LogonResult result = accepted ? LogonResult.Succeed : LogonResult.Failed;
            ResLogonContract response = new ResLogonContract(result, accepted ? null : cause, this.useAsP2PServer, this.groupEnabled, this.useAsP2PServer);
            return this.Answer<ResLogonContract>(packet, this.room.Logon, response);
        }

        private void Notify(string userID, int messageType)
        {
            IPacket notice = this.packetFactory.Bind222<DefaultPayload>(ServerUserID, messageType, null, userID);
            this.sender.TrySendTo(notice, userID, ActionTypeOnChannelIsBusy.Continue);
        }

        /// <summary>Kicks the user out: it is told so and taken offline.</summary>
        public void NotifyName(string userID)
        {
            if (!this.userManager.IsUserOnLine(userID))
            {
                return;
            }
            this.Notify(userID, this.room.BeingKickedOutNotify);
            this.userManager.Unregister(userID, CloseReason.Send);
        }
    }
}
