using System.Net;
using ESFramework.Engine.Udp.Reliable;
using ESPlus.Application.P2PSession;
using Catalog;
using ChannelProvider;
using P2P.Users;
using P2PConnections;
using PacketContract;

namespace P2PMessageHandling
{
    /// <summary>
    /// Routes peer-to-peer session control messages to the TCP or UDP peer channel manager. Only
    /// the message types in the set room are handled.
    /// </summary>
    internal class P2PSessionMessageHandler : IMessageHandler
    {
        /// <summary>
        /// These are stored as object and cast at each use. A value of the wrong type therefore
        /// fails at the use site, not when it is set.
        /// </summary>
        object pm_KcpRetransport = null;
        object pm_P2PConnectObj = null;
        object pm_P2PSessionMessageTypeRoom = null;
        object pm_MessageIDRep = null;
        object pm_UserDirectory = null;

        public void SetMessageTypeRoom(P2PSessionMessageTypeRoom v)
        {
            this.pm_P2PSessionMessageTypeRoom = v;
        }

        public void SetMessageDecoder(IChannelProvider decoder)
        {
            this.pm_MessageIDRep = decoder;
        }

        internal void SetUserDataStore(IP2PUserDirectory directory)
        {
            this.pm_UserDirectory = directory;
        }

        /// <summary>
        /// Either manager may come back null, and every branch below checks for that before calling
        /// it.
        /// </summary>
        internal void AttachConnection(IP2PChannelSource source)
        {
            this.pm_KcpRetransport = source.GetUdpChannelManager();
            this.pm_P2PConnectObj = source.GetTcpChannelManager();
        }

        /// <summary>
        /// Throws if SetMessageTypeRoom has not been called first.
        /// </summary>
        public bool CanProcess(int messageType)
        {
            return ((P2PSessionMessageTypeRoom)this.pm_P2PSessionMessageTypeRoom).Contains(messageType);
        }

        public IPacketContract ProcessMessage(IPacketContract message)
        {
            if (message.Header.MessageType == ((P2PSessionMessageTypeRoom)this.pm_P2PSessionMessageTypeRoom).InviteTcpP2P)
            {
                // The user lookup runs even when no TCP manager is attached.
                UserAddressInfo targetCAI = ((IP2PUserDirectory)this.pm_UserDirectory).GetUserData(message.Header.UserID);
                if (this.pm_P2PConnectObj != null)
                {
                    ((P2PChannelManagement.P2PChannelManager)this.pm_P2PConnectObj).P2PConnectAsyn(targetCAI);
                }
            }
            else if (message.Header.MessageType == ((P2PSessionMessageTypeRoom)this.pm_P2PSessionMessageTypeRoom).InviteUdpP2P)
            {
                UserAddressInfo targetCAI = ((IP2PUserDirectory)this.pm_UserDirectory).GetUserData(message.Header.UserID);
                if (this.pm_KcpRetransport != null)
                {
                    ((P2PChannels4.P2PChannelManager)this.pm_KcpRetransport).P2PConnectAsyn(targetCAI);
                }
            }
            else if (message.Header.MessageType == ((P2PSessionMessageTypeRoom)this.pm_P2PSessionMessageTypeRoom).Help4UDP_FeedbackVacancy)
            {
                // The body is decoded and parsed before the null check, so a malformed body throws
                // even without a UDP manager.
                ExpectedVacancyBodyContract r = ((IChannelProvider)this.pm_MessageIDRep).CreateChannel<ExpectedVacancyBodyContract>(message);
                FeedbackVacancyBody fb = FeedbackVacancyBody.Parse(r.Buff, 0, r.Buff.Length);
                if (this.pm_KcpRetransport != null)
                {
                    ((P2PChannels4.P2PChannelManager)this.pm_KcpRetransport).RaiseFeedbackVacancy(message.Header.UserID, fb);
                }
            }
            else if (message.Header.MessageType == ((P2PSessionMessageTypeRoom)this.pm_P2PSessionMessageTypeRoom).Help4UDP_SynAck)
            {
                if (this.pm_KcpRetransport != null)
                {
                    // IPAddress.Parse throws on a malformed or null IP string.
                    PublicIPEResponseContract resp = ((IChannelProvider)this.pm_MessageIDRep).CreateChannel<PublicIPEResponseContract>(message);
                    ((P2PChannels4.P2PChannelManager)this.pm_KcpRetransport).RaisePeerConnected(new IPEndPoint(IPAddress.Parse(resp.IP), resp.PublicPort), message.Header.UserID);
                }
            }
            else if (message.Header.MessageType == ((P2PSessionMessageTypeRoom)this.pm_P2PSessionMessageTypeRoom).Help4UDP_Exit)
            {
                if (this.pm_KcpRetransport != null)
                {
                    // HandleExit takes the user ID first and the endpoint second, the reverse of
                    // HandleSynAck.
                    PublicIPEResponseContract resp1 = ((IChannelProvider)this.pm_MessageIDRep).CreateChannel<PublicIPEResponseContract>(message);
                    ((P2PChannels4.P2PChannelManager)this.pm_KcpRetransport).RaisePeerDisconnected(message.Header.UserID, new IPEndPoint(IPAddress.Parse(resp1.IP), resp1.PublicPort));
                }
            }
            else if (message.Header.MessageType == ((P2PSessionMessageTypeRoom)this.pm_P2PSessionMessageTypeRoom).Help4UDP_PMTUTestAck)
            {
                if (this.pm_KcpRetransport != null)
                {
                    PathMtuContract r1 = ((IChannelProvider)this.pm_MessageIDRep).CreateChannel<PathMtuContract>(message);
                    ((P2PChannels4.P2PChannelManager)this.pm_KcpRetransport).RaiseTransferFailed(message.Header.UserID, r1.Pmtu);
                }
            }

            // Always returns null, so no reply is produced. Unmatched types fall through silently.
            return null;
        }
    }
}
