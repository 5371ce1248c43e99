using System.Net;
using System.Net.Sockets;

using Org.Mentalis.Network.ProxySocket;
using ProxyClient;
using ProxyConfig;
using Networking;
using BinaryStreams;

namespace TcpProxy
{
    internal class TcpProxyConnector : SocketClientBase
    {
        private object proxyInfo;

        protected override ProxySocket CreateProxySocket()
        {
            // Built once and cached, so later calls return the same socket even if the settings
            // change.
            if (this.proxySocket == null)
            {
                ProxySettings settings = (ProxySettings)proxyInfo;
                // InterNetwork limits the socket to IPv4.
                ProxySocket socket = new ProxySocket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                this.proxySocket = socket;
                socket.ProxyType = (ProxyTypes)settings.ProxyKind;
                // The cast throws InvalidCastException if the resolver returns an EndPoint that is
                // not an IPEndPoint.
                socket.ProxyEndPoint = (System.Net.IPEndPoint)NetworkProtocol.ParseOrResolveEndPoint(settings.Host, settings.Port);
                socket.RHost = (string)settings.UserName;
                socket.RPort = settings.Timeout;
                socket.ProxyUser = (string)settings.Domain;
                socket.ProxyPass = (string)settings.Password;
                // A read with no data for 2000 ms fails instead of blocking.
                socket.ReceiveTimeout = 2000;
                // Turns off Nagle's algorithm so short messages go out at once instead of being
                // held to coalesce.
                socket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Tcp, System.Net.Sockets.SocketOptionName.NoDelay, true);
            }
            return (ProxySocket)this.proxySocket;
        }

        protected override void WriteBody(SeekableBinaryWriter writer)
        {
        }

        /// <summary>
        /// Unlike the two UDP connectors, this route reports that its traffic is not encrypted.
        /// </summary>
        public override bool ShouldEncrypt
        {
            get
            {
                return false;
            }
        }
    }
}

namespace UdpProxy
{
    internal class UdpProxyConnector : SocketClientBase
    {
        public UdpProxyConnector(p1chRW01wkVWb232Mu0.ConnectionContext2 context, System.Net.EndPoint iPEndPoint) : base(context, iPEndPoint)
        {
        }

        protected override ProxySocket CreateProxySocket()
        {
            if (this.proxySocket == null)
            {
                ProxySocket socket = new ProxySocket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
                this.proxySocket = socket;
                // None makes the socket reach the endpoint directly, with no proxy.
                socket.ProxyType = ProxyTypes.None;
                socket.ReceiveTimeout = 2000;
            }
            return (ProxySocket)this.proxySocket;
        }

        protected override void WriteBody(SeekableBinaryWriter writer)
        {
        }

        public override bool ShouldEncrypt
        {
            get
            {
                return true;
            }
        }
    }
}

namespace AuthenticatedUdpProxy
{
    /// <summary>
    /// Like the plain UDP connector, but routed through the configured proxy with its credentials.
    /// </summary>
    internal class AuthenticatedUdpProxyConnector : UdpProxy.UdpProxyConnector
    {
        private object proxyInfo;

        protected override ProxySocket CreateProxySocket()
        {
            if (this.proxySocket == null)
            {
                // The cast throws InvalidCastException if proxyInfo holds anything but
                // ProxySettings; a null passes the cast and fails at the first property read.
                ProxySettings settings = (ProxySettings)proxyInfo;
                ProxySocket socket = new ProxySocket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
                this.proxySocket = socket;
                socket.ProxyType = (ProxyTypes)settings.ProxyKind;
                socket.ProxyEndPoint = (System.Net.IPEndPoint)NetworkProtocol.ParseOrResolveEndPoint(settings.Host, settings.Port);
                socket.RHost = (string)settings.UserName;
                socket.RPort = settings.Timeout;
                socket.ProxyUser = (string)settings.Domain;
                socket.ProxyPass = (string)settings.Password;
                socket.ReceiveTimeout = 2000;
            }
            return (ProxySocket)this.proxySocket;
        }

        public override bool ShouldEncrypt
        {
            get
            {
                return true;
            }
        }
    }
}
