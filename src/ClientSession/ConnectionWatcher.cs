using ESBasic;
using ESBasic.ObjectManagement.Managers;
using ESFramework.Core;
using ESPlus.Application.Basic.Passive;
using ESBasic.Loggers;
using ESFramework;
using Messaging5;

namespace ClientSession
{
    class ConnectionWatcher
    {
        private ClientConnection clientPeer;
        private IBasicOutter user;
        private IAgileLogger logger;

        /// <summary>
        /// Leaves every field null, so the connection, user and logger must all be set before
        /// WireEvents runs.
        /// </summary>
        public ConnectionWatcher()
        {
        }

        public ConnectionWatcher(ClientConnection peer, IBasicOutter user, IAgileLogger logger)
        {
            this.clientPeer = peer;
            this.user = user;
            this.logger = logger;
        }

        /// <summary>
        /// Handlers already added stay on the previous connection; the new one gets them only when
        /// WireEvents runs again.
        /// </summary>
        public void SetConnection(ClientConnection peer)
        {
            this.clientPeer = peer;
        }

        public void SetBasicOutter(IBasicOutter user)
        {
            this.user = user;
        }

        /// <summary>
        /// Handlers read this field on every event, so a new logger applies at once without
        /// rewiring.
        /// </summary>
        public void SetLogger(IAgileLogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Each call adds the handlers again, so calling it twice logs every event twice. A null
        /// connection or user throws here.
        /// </summary>
        public void WireEvents()
        {
            ((IPeerConnection)this.clientPeer).InvalidMessageReceived += new CbGeneric<System.Net.IPEndPoint, MessageInvalidType>(this.clientPeer_InvalidMessageReceived);
            ((IPeerConnection)this.clientPeer).AddMessageReceivedHandler(new CbGeneric<IPeerConnection>(this.clientPeer_BbFailured));
            this.clientPeer.ConnectionInterrupted += new CbGeneric(this.clientPeer_BbInterrupted);
            this.clientPeer.ConnectionRebuildFailure += new CbGeneric(this.clientPeer_ConnectionRebuildFailure);
            this.clientPeer.ConnectionRebuildStart += new CbGeneric(this.clientPeer_ConnectionRebuildStart);
            this.clientPeer.ConnectionRebuildSucceed += new CbGeneric(this.clientPeer_ConnectionRebuildSucceed);
            this.user.BeingKickedOut += new CbGeneric(this.user_Kicked);
            this.user.BeingPushedOut += new CbGeneric(this.user_Outed);
        }

       
        private void user_Outed()
        {
            logger.LogWithTime("您是否本人登录过？用户的客户端被挤下线。（概率极低的，可能只有bug可以造成的现象）");
        }
          
        private void user_Kicked()
        {
            logger.LogWithTime("在线管理机制将您的账户踢下线。");
        }

        private void clientPeer_InvalidMessageReceived(System.Net.IPEndPoint arg1, MessageInvalidType arg2)
        {
            // Only the reason is logged; the sender's endpoint is dropped.
            logger.LogWithTime(string.Format("收到非法消息，非法原因:{0}。", arg2));
        }

        private void clientPeer_BbFailured(IPeerConnection connection)
        {
            logger.LogWithTime("网络感知受到故障汇报。");
        }

        private void clientPeer_BbInterrupted()
        {
            logger.LogWithTime("网络感知发生断网。");
        }

        private void clientPeer_ConnectionRebuildFailure()
        {
            logger.LogWithTime("服务器连接失败。");
        }

        private void clientPeer_ConnectionRebuildStart()
        {
            logger.LogWithTime("开始重建服务器连接。");
        }

        private void clientPeer_ConnectionRebuildSucceed()
        {
            logger.LogWithTime("服务器重连成功。");
        }
    }
}
