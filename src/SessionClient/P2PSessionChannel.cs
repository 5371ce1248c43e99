using System;
using System.Runtime.CompilerServices;
using ESBasic;
using ESFramework;
using ESFramework.Server.UserManagement;
using ESFramework.Engine.Udp.Reliable;
using ChannelProvider;
using HXsWGlLHpKXJIKuvPgM;
using ESPlus.Application.P2PSession;
using Bootstrap10;
using PacketContract;
using System.Net;
using P2P.Users;
using EblFjIvVIkaoY7u7Zrj;

namespace SessionClient
{
    /// <summary>
    /// 能发出P2P协议信息的适配器
    /// </summary>
    class P2PSessionChannel : IP2PUserDirectory
    {
        #region 字段
        /// <summary>
        /// Becomes true only through SetSessionKey. No method in this class checks it before
        /// sending.
        /// </summary>
        bool ready;
        object sessionKey;
        object channel;
        object serializer;
        object messageType;
        #endregion

        #region 属性
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsReady()
        {
            return ready;
        }
        
        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves the channel, serializer and message types null, so every send or request fails
        /// until all three setters have been called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PSessionChannel()
        {
            this.ready = false;
            this.messageType = null;
            this.sessionKey = "";
            this.serializer = null;
            this.channel = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PSessionChannel(Channel2 p2PIndicate, IChannelProvider serializer, P2PSessionMessageTypeRoom msgType)
        {
            this.ready = false;
            this.messageType = msgType;
            this.sessionKey = "";
            this.serializer = serializer;
            this.channel = p2PIndicate;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Every later message is built with this key. Setting it is also the only way the adapter
        /// becomes ready.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSessionKey(string key)
        {
            this.sessionKey = key;
            this.ready = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetChannel(Channel2 value)
        {
            this.channel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSerializer(IChannelProvider value)
        {
            this.serializer = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMessageType(P2PSessionMessageTypeRoom value)
        {
            this.messageType = value;
        }
        #endregion

        #region IP2PUserDirectory 成员

        /// <summary>
        /// Sends the logon contract without waiting for a reply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateP2PAddress(P2PAddress svrAddr)
        {
            P2PLogonContract p2PLogonContract = new P2PLogonContract(svrAddr);
            ((Channel2)this.channel).Send(((IChannelProvider)this.serializer).ConnectChannel222<P2PLogonContract>((string)this.sessionKey, ((P2PSessionMessageTypeRoom)this.messageType).P2PLogon, p2PLogonContract, EblFjIvVIkaoY7u7Zrj.StringTable.GetString(152308)), false, ActionTypeOnChannelIsBusy.Continue);
        }

        /// <summary>
        /// Blocks until the channel returns a reply tagged with the same ReqUserData type, then
        /// deserializes it. The ResUserDataContract comes back through its UserAddressInfo base
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserAddressInfo GetUserData(string userID)
        {
            PacketContract.IPacketContract request = ((IChannelProvider)this.serializer).BindChannel222<ReqUserDataContract>((string)this.sessionKey, ((P2PSessionMessageTypeRoom)this.messageType).ReqUserData, new ReqUserDataContract(userID));
            PacketContract.IPacketContract response = ((Channel2)this.channel).Request(request, new int?(((P2PSessionMessageTypeRoom)this.messageType).ReqUserData));
            ResUserDataContract resUserDataContract = ((IChannelProvider)this.serializer).CreateChannel<ResUserDataContract>(response);
            return resUserDataContract;
        }

        /// <summary>
        /// Sends an InviteTcpP2P message with no body, addressed to userID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUser(string userID)
        {
            PacketContract.IPacketContract p = ((IChannelProvider)this.serializer).ConnectChannel222<StartupInitializer>((string)this.sessionKey, ((P2PSessionMessageTypeRoom)this.messageType).InviteTcpP2P, null, userID);
            ((Channel2)this.channel).RequestByP2PChannel(p, null);
        }

        /// <summary>
        /// Sends an InviteUdpP2P message with no body, addressed to userID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveUser(string userID)
        {
            PacketContract.IPacketContract p = ((IChannelProvider)this.serializer).ConnectChannel222<StartupInitializer>((string)this.sessionKey, ((P2PSessionMessageTypeRoom)this.messageType).InviteUdpP2P, null, userID);
            ((Channel2)this.channel).RequestByP2PChannel(p, null);
        }

        /// <summary>
        /// Asks for the public endpoint this client appears at and blocks until the reply arrives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IPEndPoint GetLocalEndPoint()
        {
            PacketContract.IPacketContract request = ((IChannelProvider)this.serializer).CloseChannel((string)this.sessionKey, ((P2PSessionMessageTypeRoom)this.messageType).GetMyPublicIPE);
            PacketContract.IPacketContract response = ((Channel2)this.channel).Request(request, new int?(((P2PSessionMessageTypeRoom)this.messageType).GetMyPublicIPE));
            PublicIPEResponseContract publicIPEResponseContract = ((IChannelProvider)this.serializer).CreateChannel<PublicIPEResponseContract>(response);
            // Trim removes whitespace around the address text before IPAddress.Parse, which throws
            // FormatException on text it cannot read. IPEndPoint throws if the port falls outside
            // 0 to 65535.
            IPEndPoint result = new IPEndPoint(IPAddress.Parse(publicIPEResponseContract.IP.Trim()), publicIPEResponseContract.PublicPort);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateFeedback(string userID, FeedbackVacancyBody fbVacancyBody)
        {
            // The buffer is sized exactly to BodyTotalLength and the body is written from offset
            // 0, so the array holds the body and nothing else.
            byte[] array = new byte[fbVacancyBody.BodyTotalLength];
            fbVacancyBody.ToStream(array, 0);
            ExpectedVacancyBodyContract expectedVacancyBodyContract = new ExpectedVacancyBodyContract(array);
            PacketContract.IPacketContract p = ((IChannelProvider)this.serializer).ConnectChannel222<ExpectedVacancyBodyContract>((string)this.sessionKey, ((P2PSessionMessageTypeRoom)this.messageType).Help4UDP_FeedbackVacancy, expectedVacancyBodyContract, userID);
            ((Channel2)this.channel).RequestByP2PChannel(p, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateAddress(string userID, AgileIPE agileIPEInfo, string key)
        {
            PublicIPEResponseContract publicIPEResponseContract = new PublicIPEResponseContract(agileIPEInfo.Host, agileIPEInfo.Port);
            // Sends agileIPEInfo's host and port to userID as a Help4UDP_SynAck.
            PacketContract.IPacketContract p = ((IChannelProvider)this.serializer).ConnectChannel222<PublicIPEResponseContract>((string)this.sessionKey, ((P2PSessionMessageTypeRoom)this.messageType).Help4UDP_SynAck, publicIPEResponseContract, userID);
            ((Channel2)this.channel).RequestByP2PChannel(p, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUserPort(string userID, ushort mtu)
        {
            PathMtuContract pathMtuContract = new PathMtuContract(mtu);
            // Sends mtu to userID as a Help4UDP_PMTUTestAck.
            PacketContract.IPacketContract p = ((IChannelProvider)this.serializer).ConnectChannel222<PathMtuContract>((string)this.sessionKey, ((P2PSessionMessageTypeRoom)this.messageType).Help4UDP_PMTUTestAck, pathMtuContract, userID);
            ((Channel2)this.channel).RequestByP2PChannel(p, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateAgileAddress(AgileIPE agileIPEInfo, string key)
        {
            PublicIPEResponseContract publicIPEResponseContract = new PublicIPEResponseContract(agileIPEInfo.Host, agileIPEInfo.Port);
            // Here key, not a user ID, is the destination argument that userID fills in the other
            // helper messages.
            PacketContract.IPacketContract p = ((IChannelProvider)this.serializer).ConnectChannel222<PublicIPEResponseContract>((string)this.sessionKey, ((P2PSessionMessageTypeRoom)this.messageType).Help4UDP_Exit, publicIPEResponseContract, key);
            ((Channel2)this.channel).RequestByP2PChannel(p, null);
        }
        #endregion
    }
}
