using System.Text;
using HHBUgYw30BcMLIXyDgn;
using ESBasic;
using PeerSessions;
using ESBasic.Loggers;
using Closing;
using Resources3;

namespace ConnectionLogging
{
    /// <summary>
    /// 登记用户连接/断线事件，并记录日志
    /// </summary>
    internal class ConnectionEventLogger
    {
        private HHBUgYw30BcMLIXyDgn.ChatClient6 socketServer;
        public ConnectionEventLogger()
        { 
        
        }
        
        public ConnectionEventLogger(HHBUgYw30BcMLIXyDgn.ChatClient6 socketServer, ISecurityLogger logger)
        {
            this.socketServer = socketServer;
            this.logger = logger;
        }

        public HHBUgYw30BcMLIXyDgn.ChatClient6 Host
        {
            set { this.socketServer = value; }
        }

        private ISecurityLogger logger = null;
        public ISecurityLogger Logger
        {
            set { this.logger = value; }
        }

        //用户断线或连接上服务器的事件
        public void SubscribeEvents()
        { 
            // socketServer must be set through the constructor or Host first. Each call adds
            // another pair of handlers, so repeated calls log every event more than once.
            this.socketServer.SomeOneConnected += new CbGeneric<PeerSession>(this.OnSomeOneConnected);
            this.socketServer.SomeOneDisconnected += new CbGeneric<PeerSession, CloseReason>(this.OnSomeOneDisconnected);
        }
        #region 用户掉线/连接事件
        private void OnSomeOneDisconnected(PeerSession agent, CloseReason reason)
        {
            // Logger must be set before any event fires, because the handlers call it without a
            // null check.
            this.logger.Log(agent.UserID, agent.EndPoint.ToString(), string.Format(StringTable.GetString(204578), reason), string.Format(StringTable.GetString(204614), agent.ConnectedAt));
        }

        private void OnSomeOneConnected(PeerSession agent)
        {
            this.logger.Log(agent.UserID, agent.EndPoint.ToString(), "用户已经登录到服务器了...", "");
        }
        #endregion

    }
}
