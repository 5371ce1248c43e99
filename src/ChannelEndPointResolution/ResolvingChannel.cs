using System;
using System.Net;
using System.Collections.Generic;
using System.Net.Sockets;
using SOLTADEX.Communication.Basic;
using ChannelModels;
using ChannelSettings;
using Channels.Peers;
using ClientBridge;
using Messaging.Udp;
using Networking.Utilities;
using UdpTransport;
using KGDZCOert9NXtG60hVw;
using MvEMkjewo8IiAHdHnXL;


namespace ChannelEndPointResolution
{
    /// <summary>
    ///  The class is provide uni-point communication component to one target site
    /// </summary>
    class ResolvingChannel : UdpChannelBase, IDisposable, ConnectionSource, IChannelSettings, IPeerChannel, IClientBridge
    {
        private AgileIPEndPoint iPEndPoint;

        /// <summary>
        /// Gets the target site of communication
        /// </summary>
        public AgileIPEndPoint GetRemoteEndPoint()
        {
            return this.iPEndPoint;
        }

        /// <summary>
        /// Sets the target site of communication
        /// </summary>
        public void SetRemoteEndPoint(AgileIPEndPoint value)
        {
            this.iPEndPoint = value;
        }

        /// <summary>
        /// Whether the channel to the target site is busy
        /// </summary>
        /// <returns>Whether being busy</returns>
        public bool IsBusy()
        {
            if (this.Options() != null)
            {
                // The check uses the stored target, so the remote end point must be set first.
                return this.Options().ChannelIsBusy(this.iPEndPoint.EndPoint);
            }

            return false;
        }

        /// <summary>
        /// Creates the transport.
        /// 
        /// A target host name is resolved to its first address; without a label the first local address of the target's family is used.
        /// </summary>
        /// <returns>the transport</returns>
        protected override UdpChannel CreateTransport()
        {
            IPAddress ipClient;

            // An address that fails the pattern is treated as a host name. Only the first DNS
            // address is kept, and it replaces the stored target so later sends and busy checks
            // use the address.
            if (!NetworkHelper2.MatchesPattern(this.iPEndPoint.Address))
            {
                IPHostEntry ipHostInfo = Dns.GetHostEntry(this.iPEndPoint.Address);
                if (ipHostInfo.AddressList.Length > 0)
                {
                    this.iPEndPoint = new AgileIPEndPoint(ipHostInfo.AddressList[0].ToString(), this.iPEndPoint.Port);
                }
            }

            // If DNS returned no addresses, a host name is still stored here and Parse throws
            // FormatException.
            ipClient = IPAddress.Parse(this.iPEndPoint.Address);

            // With a positive port, the local address is always fixed. If there is no label, the
            // first local address of the target's family is taken and kept as the label. An empty
            // list makes the index throw.
            if (this.ListenPort > 0)
            {
                if (this.Label == null)
                {
                    List<string> ipList = NetworkHelper2.GetLocalAddressesByFamily(ipClient.AddressFamily);
                    this.Label = ipList[0];
                }

                return new UdpChannel(this.Label, this.ListenPort);
            }
            else
            {
                if (this.Label != null)
                {
                    // Port 0 lets the system pick a free port on the labelled address.
                    return new UdpChannel(this.Label, 0);
                }

                // Only the address family is fixed here, matched to the target so the socket can
                // reach it.
                return new UdpChannel(ipClient.AddressFamily);
            }
        }

        /// <summary>
        /// Send the data packet to target site
        /// </summary>
        /// <param name="response">the data packet sent</param>
        /// <param name="oneTime">Whether sending by the retrying way</param>
        /// <param name="actionOnChannelIsBusy">the process way on channel is busy</param>
        public void SendPacket(IPacket response, bool oneTime, ActionTypeOnChannelIsBusy actionOnChannelIsBusy)
        {
            // A discarded packet is skipped silently, and the caller gets no result.
            if (this.IsBusy())
            {
                if (actionOnChannelIsBusy == ActionTypeOnChannelIsBusy.Discard)
                {
                    return;
                }
            }

            // True routes through TrySendMessage, the same call TrySendWithRetry uses.
            if (oneTime)
            {
                this.TrySendMessage(response, this.iPEndPoint.EndPoint);
            }
            else
            {
                this.SendMessage(response, this.iPEndPoint.EndPoint);
            }
        }
    }
}
