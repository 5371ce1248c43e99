using System;
using System.Net;
using SOLTADEX.Communication.Plus.Application.P2PSession;
using SOLTADEX.Communication.Basic;
using ESBasic.Loggers;
using SOLTADEX.Communication.Plus;
using ChannelModels;
using Channels.Peers;
using SOLTADEX.Communication.Basic.Server.UserManagement;
using ChannelHost;
using ESBasic;
using ESBasic.ObjectManagement.Managers;
using MvEMkjewo8IiAHdHnXL;
using TdZt8FexoBF9h8IemTf;
using o0hcuVepJdWR1ow5yaA;

namespace PeerNetwork
{
    partial class PeerConnectionManager
    {
        /// <summary>
        /// Builds a link from the template's settings and tracks it only when it starts.
        /// </summary>
        private void CreateChannel(string userID, AgileIPEndPoint remoteEP)
        {
            Connection2 temp = (Connection2)TransportEngineFactory.CreateConnection(((ConnectionSource)this.proxyPassive).GetMode());
            try
            {
                ConnectionSource source = (ConnectionSource)this.proxyPassive;
                ConnectionSource channel = (ConnectionSource)temp;

                channel.AssignCodec((Sessions5.ChannelCodec)source.GetCodec());
                channel.EsfLogger = (IAgileLogger)source.GetLogger();
                channel.AssignMaxMessageLength(source.GetMaxMessageLength());
                channel.imethod_16((IChannelHost)source.GetChannelHost());
                channel.SetSendBufferSize(source.GetSendBufferSize());
                channel.SetReceiveBufferSize(source.GetReceiveBufferSize());
                channel.SetBindingAddress(null);
                channel.SetPort(0);
                ((IPeerChannel)temp).SetRemoteEndPoint(remoteEP);

                // A dropped link is reported and removed rather than retried.
                temp.AutoReconnect = false;

                channel.Initialize();
                temp.ConnectionInterrupted += new ESBasic.CbGeneric(this.OnConnectionInterrupted);

                // Reached only when Initialize did not throw, so a failed attempt is never tracked
                // and ConnectToUser can move on to the private address.
                this.tempChannelManager.Add(userID, temp);
                this.ConnectionConnected_m(userID, (IPEndPoint)((IPeerChannel)temp).GetRemoteEndPoint().EndPoint);
            }
            catch (Exception ee)
            {
                // A failed link is disposed and not tracked, and no event is raised.
                temp.Dispose();
            }
        }
    }

}
