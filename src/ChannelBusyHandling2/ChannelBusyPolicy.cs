using System;
using System.Net;
using System.Net.Sockets;
using SOLTADEX.Communication.Basic;
using BroadcastChannel;
using ChannelModels;
using ChannelSettings;
using Messaging.Udp;
using UdpTransport;
using KGDZCOert9NXtG60hVw;
using MvEMkjewo8IiAHdHnXL;
using OZrlLAetPlHnRbQEf8S;

namespace ChannelBusyHandling2

{
    /// <summary>
    /// Datagram channel that checks whether the channel to the target site is busy before sending.
    /// </summary>
    class ChannelBusyPolicy : UdpChannelBase, IDisposable, ConnectionSource, IChannelSettings, IBroadcastChannel, IChannelSender
    {
        /// <summary>
        /// Whether the channel to the specified target site is busy.
        /// </summary>
        /// <param name="ipEndPoint">target sites</param>
        /// <returns>Whether being busy</returns>
        public bool ChannelIsBusy(System.Net.IPEndPoint ipEndPoint)
        {
            // With no options object set, the target is never reported busy, so every send goes
            // ahead.
            if (this.Options() != null)
            {
                // The options object must be a BusyCheckableChannel, or this cast throws
                // InvalidCastException.
                return this.Options().ChannelIsBusy(ipEndPoint);
            }

            return false;
        }

        /// <summary>
        /// Creates the transport, bound to the label address when one is set.
        /// </summary>
        /// <returns>The transport</returns>
        protected override UdpChannel CreateTransport()
        {
            UdpChannel transport;

            // A null label lets the transport choose its local address. Otherwise it is bound to
            // the label on ListenPort.
            if (this.Label != null)
            {
                transport = new UdpChannel(this.Label, this.ListenPort);
            }
            else
            {
                transport = new UdpChannel(this.ListenPort);
            }

            return transport;
        }

        /// <summary>
        /// Send the data packet to the target site
        /// </summary>
        /// <param name="ipEndPoint">target sites</param>
        /// <param name="packet">the data packet sent</param>
        /// <param name="actionOnChannelIsBusy">the process way on channel is busy</param>
        /// <returns>Whether being successful</returns>
        public bool TrySend(System.Net.IPEndPoint ipEndPoint, IPacket packet, ActionTypeOnChannelIsBusy actionOnChannelIsBusy)
        {
            if (this.ChannelIsBusy(ipEndPoint))
            {
                // Only Discard drops the packet. Any other action still sends to a busy target.
                if (actionOnChannelIsBusy == ActionTypeOnChannelIsBusy.Discard)
                {
                    // A false return only ever means the packet was dropped because the target was
                    // busy.
                    return false;
                }
            }

            this.SendMessage(packet, ipEndPoint);
            return true;
        }

        /// <summary>
        /// Send the data packet to the target site by the retrying way
        /// </summary>
        /// <param name="ipEndPoint">target sites</param>
        /// <param name="packet">the data packet sent</param>
        /// <param name="actionOnChannelIsBusy">the process way on channel is busy</param>
        /// <returns>Whether being successful</returns>
        public bool TrySendWithRetry(System.Net.IPEndPoint ipEndPoint, IPacket packet, ActionTypeOnChannelIsBusy actionOnChannelIsBusy)
        {
            if (this.ChannelIsBusy(ipEndPoint))
            {
                if (actionOnChannelIsBusy == ActionTypeOnChannelIsBusy.Discard)
                {
                    return false;
                }
            }

            // This uses the same busy rule as TrySend but sends through TrySendMessage instead of
            // SendMessage.
            this.TrySendMessage(packet, ipEndPoint);
            return true;
        }
    }
}
