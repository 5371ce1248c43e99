using System.Net;
using SOLTADEX.Communication.Basic.Server.UserManagement;
using SOLTADEX.Communication.Plus.Application.P2PSession;
using ESBasic.Loggers;

namespace PeerNetwork
{
    partial class PeerConnectionManager
    {
        /// <summary>
        /// 订阅临时通道连接建立的事件
        /// </summary>
        public void AddConnectedHandler(ESBasic.CbGeneric<string, IPEndPoint> handler)
        {
            this.ConnectionConnected_m += handler;
        }

        public void RemoveConnectedHandler(ESBasic.CbGeneric<string, IPEndPoint> handler)
        {
            this.ConnectionConnected_m -= handler;
        }

        /// <summary>
        /// Handlers get the user ID, raised after the link stops being tracked.
        /// </summary>
        public void AddDisconnectedHandler(ESBasic.CbGeneric<string> handler)
        {
            this.ConnectionInterrupted_m += handler;
        }

        public void RemoveDisconnectedHandler(ESBasic.CbGeneric<string> handler)
        {
            this.ConnectionInterrupted_m -= handler;
        }
    }
}
