// Stands in for the lost session layer a UDP channel runs over its socket when its session layer
// is enabled (the multimedia server's second port, a client's P2P channel). The lost layer's
// ordering, acknowledgement and resending, and their wire format, are not rebuilt: both ends of
// such a link run this engine, and it passes each datagram on as it is. A session is an end point
// this engine has sent to or heard from; closing one reports it through UdpSessionClosed.
using System.Collections.Generic;
using System.Net;
using ESBasic;
using ESBasic.Loggers;
using DatagramTransport;
using KGDZCOert9NXtG60hVw;
using kxkwKNPyariEbNLd7Gf;
using Sessions;
using UdpTransport;

namespace UdpNetwork
{
    internal sealed class UdpSessionEngine : IDatagramChannel, BusyCheckableChannel
    {
        private readonly HashSet<IPEndPoint> sessions = new HashSet<IPEndPoint>();
        private IAgileLogger logger = new EmptyAgileLogger();
        private UdpChannel channel;
        private bool securityLogEnabled;

        public event CbGeneric<IPEndPoint, byte[]> DataReceived;

        public event CbGeneric<IPEndPoint, ConnectionState> UdpSessionClosed;

        public IAgileLogger EsfLogger
        {
            set { this.logger = value ?? new EmptyAgileLogger(); }
        }

        /// <summary>Logs each session's closing.</summary>
        public bool SecurityLogEnabled
        {
            set { this.securityLogEnabled = value; }
        }

        /// <summary>
        /// Takes over the channel and starts receiving on it.
        /// </summary>
        public void Initialize(UdpChannel channel, int maxMessageSize)
        {
            this.channel = channel;
            channel.DataReceived += new CbGeneric<IPEndPoint, byte[]>(this.OnDataReceived);
            channel.StartReceiving();
        }

        private void OnDataReceived(IPEndPoint endPoint, byte[] data)
        {
            this.Open(endPoint);
            CbGeneric<IPEndPoint, byte[]> h = this.DataReceived;
            if (h != null)
            {
                h(endPoint, data);
            }
        }

        private void Open(IPEndPoint endPoint)
        {
            lock (this.sessions)
            {
                this.sessions.Add(endPoint);
            }
        }

        public void Send(byte[] buffer, IPEndPoint endPoint)
        {
            this.Open(endPoint);
            this.channel.Send(buffer, endPoint);
        }

        public void Post(byte[] buffer, IPEndPoint endPoint)
        {
            this.Open(endPoint);
            this.channel.Post(buffer, endPoint);
        }

        /// <summary>Never: a datagram leaves at once, nothing waits to be resent.</summary>
        public bool ChannelIsBusy(IPEndPoint endPoint)
        {
            return false;
        }

        /// <summary>None: the lost layer's per-session counters are not kept.</summary>
        public SessionState GetUdpSessionState(IPEndPoint endPoint)
        {
            return null;
        }

        public void CloseUdpSession(IPEndPoint endPoint)
        {
            bool removed;
            lock (this.sessions)
            {
                removed = this.sessions.Remove(endPoint);
            }
            if (!removed)
            {
                return;
            }
            if (this.securityLogEnabled)
            {
                this.logger.LogWithTime("UDP session to " + endPoint + " closed.");
            }
            CbGeneric<IPEndPoint, ConnectionState> h = this.UdpSessionClosed;
            if (h != null)
            {
                h(endPoint, ConnectionState.Disconnected);
            }
        }

        public void CloseAllUdpSession()
        {
            List<IPEndPoint> all;
            lock (this.sessions)
            {
                all = new List<IPEndPoint>(this.sessions);
            }
            foreach (IPEndPoint endPoint in all)
            {
                this.CloseUdpSession(endPoint);
            }
        }

        public void Close()
        {
            this.CloseAllUdpSession();
            if (this.channel != null)
            {
                this.channel.Close();
            }
        }
    }
}
