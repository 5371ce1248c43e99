using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using ESBasic;
using ESBasic.Loggers;
using ESPlus;
using ESPlus.Serialization;
using ESPlus.Rapid;
using ESPlus.Application.CustomizeInfo;
using ESBasic.Helpers;
using ESPlus.Application.CustomizeInfo.Passive;
using ESPlus.Application.Basic.Passive;
using ESPlus.Application.Basic;
using ESFramework.Server.UserManagement;
using System.Net;
using ESFramework;
using ESFramework.Server;
using ESPlatform.Core;
using GroupMessaging3;
using PacketContract;
using Server.Nodes;
using Messaging.Senders;
using Messaging5;
using Messaging.Protocol2;
using ByteStreaming;
using Resources3;


namespace ServerLink
{
    partial class ServerConnector : ICustomizeHandler, IGroupMessenger
    {
        partial void InitializeInstance(ServerConnector x);
        private IRapidPassiveEngine rapidEngine = new RapidClient.Engine.RapidEngine();
        private IApplicationService remoteFramework;
        private IUserManager checker;
        private ServerConfiguration config;
        private IApplicationCallbackService callback;
        private IServerNode eventSource;
        private IMessageSender sender;

        private int timerInSecs = 5;
        private DateTime lastRefresh = DateTime.Now;
        private bool terminated = false;

        protected IAgileLogger logger = new EmptyAgileLogger();

        public ServerConnector()
        {
            InitializeInstance(this);
        }

        public IAgileLogger Logger
        {
            set
            {
                // Null is ignored, so the logger is never null. It starts as an EmptyAgileLogger.
                if (value != null)
                {
                    this.logger = value;
                }
            }
            get
            {
                return this.logger;
            }
        }

        public IRapidPassiveEngine RapidEngine
        {
            get
            {
                return this.rapidEngine;
            }
        }

        public IApplicationService AppService
        {
            set
            {
                this.remoteFramework = value;
            }
        }

        public IUserManager UserManager
        {
            set
            {
                this.checker = value;
            }
        }

        public ServerConfiguration ServerConfig
        {
            set
            {
                this.config = value;
            }
        }

        public IApplicationCallbackService CallbackService
        {
            set
            {
                this.callback = value;
            }
        }

        public IServerNode EventSource
        {
            set
            {
                this.eventSource = value;
            }
        }

        public IMessageSender Sender
        {
            set
            {
                this.sender = value;
            }
        }

        public int ReportIntervalSeconds
        {
            get
            {
                return this.timerInSecs;
            }
            set
            {
                this.timerInSecs = value;
            }
        }
       
        public void ConnectToServer(string ip, int port)
        {
            // A second node with the same ServerID is refused while the first is still online.
            if (this.remoteFramework.IsServerOnline(this.config.ServerID))
            {
                throw new Exception(string.Format(StringTable.GetString(218260), this.config.ServerID));
            }

            AcmsBaseInfo baseInfo = this.remoteFramework.GetAcmsBaseInfo();
            // Both limits must match the platform. Messages cross it as raw streams and are parsed
            // again with the local ChatMessage header.
            if (baseInfo.MaxLengthOfMessage != GlobalUtil.MaxLengthOfMessage)
            {
                throw new Exception(StringTable.GetString(218322));
            }
            if (baseInfo.MessageHeaderLen != ChatMessage.HeaderLength)
            {
                throw new Exception(StringTable.GetString(218438));
            }

            // Handlers are attached only after every check has passed, so a rejected call leaves
            // no subscriptions behind.
            this.checker.SomeOneConnected += new CbGeneric<UserData>(checker_SomeOneConnected);
            this.checker.SomeOneDisconnected += new CbGeneric<UserData, DisconnectedType>(checker_SomeOneDisconnected);
            this.checker.P2PAddressChanged += new ESBasic.CbGeneric<string, P2PAddress>(checker_P2PAddressChanged);
            this.checker.UserTagChanged += new CbGeneric<string, object>(checker_UserTagChanged);
            ((IPeerConnection)this.eventSource).AddMessageReceivedHandler(new CbGeneric<IPeerConnection>(OnPeerClosed));

            ApplicationServerInfo serverInfo = new ApplicationServerInfo(this.config);
            serverInfo.SetCallbackService(this.callback);
            this.remoteFramework.RegisterServer(serverInfo);

            // The report loop runs on a thread-pool thread and starts before logon. It keeps going
            // until terminated is set, so its sends can fail and be logged until the connection is
            // up.
            this.terminated = false;
            new CbGeneric(this.OnSendingStateInfomation).BeginInvoke(null, null);

            this.rapidEngine.AutoReconnect = true;
            // With auto-reconnect on, an interruption leads to OnConnectionInterrupted and then
            // OnRelogonCompleted, not a failure of this method.
            this.rapidEngine.Advanced.WriteTimeoutInSecs = 60;
            this.rapidEngine.ConnectionInterrupted += new CbGeneric(OnConnectionInterrupted);
            this.rapidEngine.RelogonCompleted += new CbGeneric<LogonResponse>(OnRelogonCompleted);

            // If logon fails, the registration made above is withdrawn before throwing, so the
            // platform does not list a server that never signed in.
            LogonResponse response = this.rapidEngine.Initialize(this.config.ServerID.ToString(), "", ip, port, this);
            if (response.LogonResult != LogonResult.Succeed)
            {
                this.terminated = true;
                this.checker.SomeOneConnected -= new CbGeneric<UserData>(checker_SomeOneConnected);
                this.checker.SomeOneDisconnected -= new CbGeneric<UserData, DisconnectedType>(checker_SomeOneDisconnected);
                this.checker.P2PAddressChanged -= new ESBasic.CbGeneric<string, P2PAddress>(checker_P2PAddressChanged);
                this.checker.UserTagChanged -= new CbGeneric<string, object>(checker_UserTagChanged);
                this.rapidEngine.ConnectionInterrupted -= new CbGeneric(OnConnectionInterrupted);
                this.rapidEngine.RelogonCompleted -= new CbGeneric<LogonResponse>(OnRelogonCompleted);
                this.remoteFramework.UnregisterServer(serverInfo.ServerID);
                throw new Exception(StringTable.GetString(218552) + response.LogonResult);
            }
        }

        private void OnRelogonCompleted(LogonResponse response)
        {
            // A failed relogon re-registers nothing.
            if (response.LogonResult != LogonResult.Succeed)
            {
                return;
            }
            this.logger.LogWithTime(StringTable.GetString(218628));
            ApplicationServerInfo serverInfo = new ApplicationServerInfo(this.config);
            // The IP is read from the engine's current local endpoint rather than taken from
            // config, since it may differ after reconnecting.
            serverInfo.IP = this.rapidEngine.BasicOutter.GetMyIPE().Address.ToString();
            serverInfo.SetCallbackService(this.callback);
            this.remoteFramework.RegisterServer(serverInfo);
            // After reconnecting, every user connected to this node is announced again along with
            // the server.
            List<UserData> list = this.checker.GetAllUserData();
            this.remoteFramework.RegisterUser(list);
        }

        private void OnConnectionInterrupted()
        {
            this.logger.LogWithTime(StringTable.GetString(218666));
        }

        private void OnPeerClosed(IPeerConnection connection)
        {
            try
            {
                // The flag is set first, so the report loop stops even if unregistering throws.
                // Any exception here is swallowed.
                this.terminated = true;
                this.remoteFramework.UnregisterServer(this.config.ServerID);
            }
            catch
            {
            }
        }

        private void OnSendingStateInfomation()
        {
            while (!terminated)
            {
                try
                {
                    float cpuUsage, memoryLeft;
                    MachineHelper.GetPerformanceUsage(out cpuUsage, out memoryLeft);
                    // Type 2 carries CPU usage, memory left and the local user count in one
                    // serialized contract.
                    this.rapidEngine.CustomizeOutter.Send(2, CompactPropertySerializer.Default.Serialize(new PerformanceContract(cpuUsage, memoryLeft, this.checker.UserCount)));
                    // This records the time of the last report that was sent successfully.
                    this.lastRefresh = DateTime.Now;
                    // The interval is read on every pass, so a change takes effect on the next
                    // cycle. For example, 5 seconds gives Sleep(5000).
                    Thread.Sleep(this.timerInSecs * 1000);

                }
                catch (Exception ee)
                {
                    this.logger.Log(ee, StringTable.GetString(218704), ErrorLevel.High);
                }
            }
            this.logger.LogWithTime(StringTable.GetString(218828));
        }
        /// <summary>
        /// 注销某个用户
        /// </summary>
        /// <param name="userData"></param>
        /// <param name="type"></param>
        void checker_SomeOneDisconnected(UserData userData, DisconnectedType type)
        {
            this.remoteFramework.UnregisterUser(userData.UserID);
        }

        void checker_SomeOneConnected(UserData obj)
        {
            this.remoteFramework.RegisterUser(obj);
        }


        void checker_UserTagChanged(string arg1, object arg2)
        {
            this.remoteFramework.SetUserTag(arg1, arg2);
        }

        private void checker_P2PAddressChanged(string userID, P2PAddress p2pAddress)
        {
            this.remoteFramework.SetP2PAddress(userID, p2pAddress);
        }
       

        #region ICustomizeHandler 成员

        /// <summary>
        /// Type 0 carries one destination and type 1 a list; these match the codes sent by
        /// SendToUser and SendToUsers. Type 2 is used only for outgoing performance reports.
        /// </summary>
        public void HandleInformation(string srcUserID, int informationType, byte[] information)
        {
            if (informationType == 0)
            {
                TransferedMessageContract information1 = CompactPropertySerializer.Default.Deserialize<TransferedMessageContract>(information, 0);
                ChatMessage header1 = ChatMessage.Parse(information1.Msg, 0);
                DataBuffer body1 = new DataBuffer(information1.Msg, header1.GetSize(), header1.GetOffset());
                ReceivedMessage message1 = new ReceivedMessage(header1, body1, null);
                this.SendToByP2P(message1, information1.DestUserID, true, information1.Action);
            }
            else if (informationType == 1)
            {
                //解析具体信息
                TransferedMessageContract2 information2 = CompactPropertySerializer.Default.Deserialize<TransferedMessageContract2>(information, 0);
                ChatMessage header2 = ChatMessage.Parse(information2.Msg, 0);
                DataBuffer body2 = new DataBuffer(information2.Msg, header2.GetSize(), header2.GetOffset());
                ReceivedMessage message2 = new ReceivedMessage(header2, body2, null);
                // Each user is tried on its own. Users not connected to this node are skipped, and
                // the results are ignored.
                foreach (string userID in information2.DestUserIDList)
                {
                    this.SendToByP2P(message2, userID, true, information2.Action);
                }
            }
        }

        private bool SendToByP2P(IPacketContract message, string desrUserID, bool viaEndPoint, ActionTypeOnChannelIsBusy action)
        {
            IPEndPoint p2pAddress = null;

            p2pAddress = this.checker.GetUserAddress(desrUserID);
            // A null address means the user is not connected here, so nothing is sent and false is
            // returned.
            if (p2pAddress == null)//如果不在本服务器上！
            {
                return false;
            }
            if (viaEndPoint)
            {
                return this.sender.SendMessageToEndPoint(message, p2pAddress, action);
            }
            return this.sender.SendMessage(message, p2pAddress, action);
        }

        public byte[] HandleQuery(string srcUserID, int informationType, byte[] information)
        {
            return null;
        }

        #endregion

        public void SendToUsers(string srcUserID, IPacketContract message, IEnumerable<string> destUserID, bool post, ActionTypeOnChannelIsBusy actionType)
        {
            if (destUserID != null)
            {
                // An existing List is reused without copying. A null or empty destination sends
                // nothing.
                List<string> list = destUserID as List<string> ;
                if (list == null)
                {
                    list = new List<string>(destUserID);
                }
                if (list.Count > 0)
                {
                    // A single user goes through the type 0 path, so the list contract is built
                    // only for two or more users.
                    if (list.Count == 1)
                    {
                        this.SendToUser(srcUserID, message, list[0], post, actionType);
                    }
                    else
                    {
                        TransferedMessageContract2 contract = new TransferedMessageContract2(message.ToStream(), list, post, actionType);
                        this.rapidEngine.CustomizeOutter.Send(null, 1, CompactPropertySerializer.Default.Serialize(contract), true, actionType);
                    }
                }
            }
        }

        public bool SendToUser(string srcUserID, IPacketContract message, string destUserID, bool post, ActionTypeOnChannelIsBusy actionType)
        {
            TransferedMessageContract contract = new TransferedMessageContract(message.ToStream(), destUserID, post, actionType);

            return this.rapidEngine.CustomizeOutter.Send(null, 0, CompactPropertySerializer.Default.Serialize(contract), true, actionType);

        }

        void IGroupMessenger.SendGroupMessage(string srcUserID, IPacketContract message, IEnumerable<string> destUserID, bool post, ActionTypeOnChannelIsBusy actionType)
        {
            this.SendToUsers(srcUserID, message, destUserID, post, actionType);
        }

        bool IGroupMessenger.TrySendGroupMessage(string srcUserID, IPacketContract message, string destUserID, bool post, ActionTypeOnChannelIsBusy actionType)
        {
            return this.SendToUser(srcUserID, message, destUserID, post, actionType);
        }
    }
}
