using System;
using System.Collections.Generic;
using App.UserRelations;
using ChatClient3;
using ChatGroupHandling;
using Closing;
using CTYNoQ3Deio7eapSpvL;
using ESBasic;
using ESBasic.Loggers;
using FriendSettings;
using Group.Broadcast;
using GroupMembership;
using GroupNotification;
using InformationHandling;
using InformationTransmit;
using Licensing4;
using ObjectSerialization;
using SOLTADEX;
using SOLTADEX.Communication.Plus.Application;
using SOLTADEX.Contracts;
using SOLTADEX.Paint.Messages;
using SOLTADEX.Passive.MicroMessages;
using SOLTADEX.Server;
using PageStorage;
using PaintMessageHandling;
using PeerSessions;
using Resources3;
using Serialization3;
using UserAuthentication2;

namespace SoltadexServerHost
{
    internal partial class MultimediaServer : IMultimediaServer
    {
        private GroupNotifier m_GroupNotifier;
        private ChatGroupHandler m_RoomManager;
        private ChatSession m_InnerHelper;
        private SOLTADEXInfoTypes MicroMessage_MessageType;
        private WBBroadcastTypes Paint_MessageType;

        #region 发布的事件

        public event CbGeneric<string> UserDisconnected;

        private void OnSomeOneDisconnected(PeerSession session, CloseReason reason)
        {
            // The event is null when nobody has subscribed, and invoking it would then throw.
            if (this.UserDisconnected != null)
            {
                this.UserDisconnected(session.UserID);
            }
        }

        public event CbGeneric<string> UserConnected;

        private void OnSomeOneConnected(PeerSession session)
        {
            // The event is null when nobody has subscribed, and invoking it would then throw.
            if (this.UserConnected != null)
            {
                this.UserConnected(session.UserID);
            }
        }

        public event CbGeneric<string, string, MicroMessage> MicroMessagePostFailed;

        private void OnTransmitFailed(Information info)
        {
            // Only failed micro messages reach subscribers, and the content is deserialized only
            // when someone subscribes. Failures of any other information type are dropped here.
            if ((this.MicroMessagePostFailed != null) && (info.InformationType == this.MicroMessage_MessageType.MicroMessage))
            {
                MicroMessage message1 = PropertySerializer.GetInstance().Deserialize<MicroMessage>(info.Content, 0);
                // The handler's first argument is the destination and the second the sender, the
                // reverse of source-then-destination order.
                this.MicroMessagePostFailed(info.DestID, info.SourceID, message1);
            }
        }

        #endregion

        #region 构造

        public MultimediaServer(int port, IUserVerifier verifier, SOLTADEXConfiguration conFig, bool securityLogEnabled)
            : this(port, verifier, conFig, securityLogEnabled, (IAgileLogger)null)
        {
        }

        public MultimediaServer(int port, IUserVerifier verifier, SOLTADEXConfiguration conFig, bool securityLogEnabled, string logFilePath)
            : this(port, verifier, conFig, securityLogEnabled, new FileAgileLogger(logFilePath))
        {
        }

        public MultimediaServer(int port, IUserVerifier verifier, SOLTADEXConfiguration conFig, bool securityLogEnabled, IAgileLogger logger)
        {
            this.m_GroupNotifier = new GroupNotifier();
            this.m_RoomManager = new ChatGroupHandler();
            this.m_InnerHelper = new ChatSession();
            this.MicroMessage_MessageType = new SOLTADEXInfoTypes(100);
            this.Paint_MessageType = new WBBroadcastTypes(300);
            RegisterInstance(this);

            try
            {
                // This sets the library-wide limit to 1,048,576 bytes (1024 × 1024), before the
                // session is configured.
                SOLTADEX.GlobalUtil.SetMaxMessageLength(1048576);

                // A null logger is replaced with one that discards output, so the session,
                // notifier and authenticator below always get a non-null logger.
                if (logger == null)
                {
                    logger = new EmptyAgileLogger();
                }

                this.m_InnerHelper.Secure(true);
                this.m_InnerHelper.SetEventLogger(logger);
                this.m_InnerHelper.SecurityLogEnabled = securityLogEnabled;
                this.m_InnerHelper.MaxConnections(30);
                this.m_InnerHelper.Enabled(true);

                UserRelationCache relationCache = new UserRelationCache();
                PaintMessageRouter paintRouter = new PaintMessageRouter();
                this.m_GroupNotifier.SetLogger(logger);

                // The router receives the handlers in this order: group chat, whiteboard painting,
                // then group notices.
                IInformationHandler[] handlers = new IInformationHandler[3];
                handlers[0] = this.m_RoomManager;
                handlers[1] = paintRouter;
                handlers[2] = this.m_GroupNotifier;
                InformationRouter router = new InformationRouter(handlers);
                LicenseGuard.RequireActiveLicense(true);

                GroupRegistry groupRegistry = new GroupRegistry();
                UserAuthenticator authenticator = new UserAuthenticator();
                this.m_InnerHelper.Encoder(groupRegistry);
                this.m_InnerHelper.Handler(relationCache);
                this.m_InnerHelper.Initialize(port, router, authenticator);
                this.m_InnerHelper.Options().FriendNotifyEnabled = true;
                this.m_InnerHelper.Settings().GroupNotifyEnabled = false;
                this.m_InnerHelper.Channel().TransmitFailed += new CbGeneric<Information>(this.OnTransmitFailed);

                // Status() and Channel() are taken only after Initialize has been called with the
                // port, router and authenticator.
                this.m_GroupNotifier.InitializeServices(this.m_InnerHelper.Status(), this.m_InnerHelper.Channel(), groupRegistry);
                authenticator.Initialize(verifier, (HHBUgYw30BcMLIXyDgn.ChatClient6)this.m_InnerHelper.Status(), logger);
                relationCache.SubscribeDisconnects(this.m_InnerHelper.Status());
                // The room manager gets the same message type set that SendMicroMessage and
                // OnTransmitFailed use.
                this.m_RoomManager.Initialize(this.m_InnerHelper, this.GetInfoTypes(), conFig, relationCache);
                paintRouter.Attach(this.Paint_MessageType, new PageStore(), this.m_GroupNotifier, this.m_InnerHelper.Channel());

                this.m_InnerHelper.Status().SomeOneConnected += new CbGeneric<PeerSession>(this.OnSomeOneConnected);
                this.m_InnerHelper.Status().SomeOneDisconnected += new CbGeneric<PeerSession, CloseReason>(this.OnSomeOneDisconnected);
            }
            catch (System.Exception error)
            {
                // Any setup failure is rethrown as a plain Exception. The message is the table
                // text followed by the original message, and the original is kept as the inner
                // exception.
                throw new Exception(StringTable.GetString(207216) + error.Message, error);
            }
        }

        #endregion

        #region 发送微信息

        /// <summary>
        /// 发送微信息
        /// </summary>
        /// <param name="to"></param>
        /// <param name="microMessage"></param>
        public void SendMicroMessage(string to, MicroMessage microMessage)
        {
            // This uses the same serializer and the same MicroMessage type that OnTransmitFailed
            // checks, so a failed send of this message comes back as MicroMessagePostFailed.
            byte[] log = PropertySerializer.GetInstance().Serialize222<MicroMessage>(microMessage);
            this.m_InnerHelper.Channel().SendFragmented(to, this.MicroMessage_MessageType.MicroMessage, log, 10240);
        }

        #endregion

        #region 属性

        public bool AgileChannelBusyGuesserEnabled
        {
            get
            {
                return this.m_GroupNotifier.IsChannelReady();
            }
            set
            {
                this.m_GroupNotifier.ApplyGroupNotifyEnabled(value);
            }
        }

        internal ChatSession GetInnerServer()
        {
            return this.m_InnerHelper;
        }

        internal SOLTADEXInfoTypes GetInfoTypes()
        {
            return this.MicroMessage_MessageType;
        }

        internal WBBroadcastTypes GetBroadcastType()
        {
            return this.Paint_MessageType;
        }

        public int Port
        {
            get
            {
                return this.m_InnerHelper.Port;
            }
        }

        public int UserCount
        {
            get
            {
                return this.m_InnerHelper.Status().UserCount;
            }
        }

        public bool IsUserOnLine(string user)
        {
            return this.m_InnerHelper.Status().IsUserOnLine(user);
        }

        #endregion

        #region 组织成员

        public List<string> GetOnlineUserList()
        {
            return this.m_InnerHelper.Status().GetOnlineUserList();
        }

        #endregion

        #region 多人聊天

        public List<string> GetMultiChatMembers(ChatType chatType, string chatID)
        {
            return this.m_RoomManager.GetGroupMembers(chatType, chatID);
        }

        #endregion

        #region 关闭

        public void Close()
        {
            // Only the inner session is closed; event subscriptions made in the constructor are
            // left attached.
            this.m_InnerHelper.Close();
        }

        #endregion
    }
}
