namespace App.Networking
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Opens one TCP connection and hands back its stream; Dispose closes the client if one was
    /// created.
    /// </summary>
    internal sealed class TcpConnection : IDisposable
    {
        private object client;
        private object host;
        private int port;
        private int localPort;
        private object localAddress;
        private int boundPort;
        private object boundAddress;
        private int sendBufferSize;
        private int receiveBufferSize;

        public TcpConnection()
        {
            client = null;
            host = "";
            port = 0;
            localPort = 0;
            localAddress = null;
            sendBufferSize = 8192;
            receiveBufferSize = 8192;
        }

        public TcpConnection(string host, int port) : this(host, port, 0, null) { }
        public TcpConnection(string host, int port, int localPort) : this(host, port, localPort, null) { }

        /// <summary>
        /// A null localAddress with localPort 0 leaves the OS to choose the whole local endpoint.
        /// </summary>
        public TcpConnection(string host, int port, int localPort, string localAddress)
        {
            client = null;
            this.host = "";
            this.port = 0;
            this.localPort = 0;
            this.localAddress = null;
            sendBufferSize = 8192;
            receiveBufferSize = 8192;
            this.host = host;
            this.port = port;
            this.localPort = localPort;
            this.localAddress = localAddress;
        }

        public string Host { get { string a = (string)this.host; return a; } set { this.host = value; } }
        public int Port { get { int a = this.port; return a; } set { this.port = value; } }
        public int LocalPort { get { int a = this.boundPort > 0 ? this.boundPort : this.localPort; return a; } set { this.localPort = value; } }
        public string LocalAddress { get { string a = (string)(this.boundAddress ?? this.localAddress); return a; } set { this.localAddress = value; } }
        public int SendBufferSize { get { int a = this.sendBufferSize; return a; } set { this.sendBufferSize = value; } }
        public int ReceiveBufferSize { get { int a = this.receiveBufferSize; return a; } set { this.receiveBufferSize = value; } }

        public NetworkStream Connect3()
        {
            IPAddress address;
            IPHostEntry hostEntry;
            List<string> localAddresses;
            try
            {
                // When this check fails, the host is looked up through DNS and replaced by the
                // first address returned, so later calls skip the lookup.
                if (!IsValidHost(host))
                {
                    hostEntry = (IPHostEntry)ResolveHost(host);
                    if (((Array)GetAddressList(hostEntry)).Length > 0)
                    {
                        host = ((IPAddress[])GetAddressList(hostEntry))[0].ToString();
                    }
                }

                // The host must be a literal address by now; if DNS returned no addresses, Parse
                // throws FormatException and the catch below rethrows it.
                address = (IPAddress)ParseAddress(host);
                if (GetAddressFamily(address) == AddressFamily.InterNetworkV6 && !SupportsIPv6())
                {
                    throw new NotSupportedException("IPv6 hasn't supported on current system.");
                }

                if (GetAddressFamily(address) == AddressFamily.InterNetwork && !SupportsIPv4())
                {
                    throw new NotSupportedException("IPv4 hasn't supported on current system.");
                }

                // A local endpoint is bound only when a port or an address was asked for; port 0
                // with an address lets the OS pick the port.
                if (localPort > 0 || localAddress != null)
                {
                    if (localAddress == null)
                    {
                        // Takes the first local address of the remote family; an empty list makes
                        // the indexer throw ArgumentOutOfRangeException.
                        localAddresses = ESFramework.NetworkHelper.GetLocalIPs(GetAddressFamily(address));
                        localAddress = localAddresses[0];
                    }

                    client = new TcpClient(new IPEndPoint((IPAddress)ParseAddress(localAddress), localPort));
                }
                else
                {
                    client = new TcpClient(GetAddressFamily(address));
                }

                // Options go on the socket before Connect so they already apply when the
                // connection is opened.
                SetBoolSocketOption(GetSocket(client), SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                SetIntSocketOption(GetSocket(client), SocketOptionLevel.Socket, SocketOptionName.SendBuffer, sendBufferSize);
                SetIntSocketOption(GetSocket(client), SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, receiveBufferSize);
                ConnectClient(client, host, port);
                // The actual local endpoint is kept apart from the asked one: LocalPort and
                // LocalAddress report it, and a later Connect3 on this instance binds as asked.
                boundPort = GetPort((IPEndPoint)GetLocalEndPoint(GetSocket(client)));
                boundAddress = GetEndPointAddress((IPEndPoint)GetLocalEndPoint(GetSocket(client))).ToString();
                return (NetworkStream)GetNetworkStream(client);
            }

            catch (Exception ex)
            {
                // A failed attempt closes any client created so no socket is left open.
                if (client != null)
                {
                    CloseClient(client);
                }

                throw ex;
            }
        }

        public void Dispose()
        {
            if (client != null)
            {
                CloseClient(client);
            }
        }

        /// <summary>
        /// These wrappers cast their object arguments, so a wrong type throws InvalidCastException.
        /// </summary>
        internal static bool IsValidHost(object a) { return ESFramework.NetworkHelper.IsIPAddress((string)a); }
        internal static object ResolveHost(object a) { return Dns.GetHostEntry((string)a); }
        internal static object GetAddressList(object a) { return ((IPHostEntry)a).AddressList; }
        internal static object ParseAddress(object a) { return IPAddress.Parse((string)a); }
        internal static AddressFamily GetAddressFamily(object a) { return ((IPAddress)a).AddressFamily; }
        internal static bool SupportsIPv6() { return Socket.OSSupportsIPv6; }
        internal static bool SupportsIPv4() { return Socket.SupportsIPv4; }
        internal static object GetSocket(object a) { return ((TcpClient)a).Client; }
        internal static void SetBoolSocketOption(object a, SocketOptionLevel b, SocketOptionName c, bool e) { ((Socket)a).SetSocketOption(b, c, e); }
        internal static void SetIntSocketOption(object a, SocketOptionLevel b, SocketOptionName c, int e) { ((Socket)a).SetSocketOption(b, c, e); }
        internal static void ConnectClient(object a, object b, int c) { ((TcpClient)a).Connect((string)b, c); }
        internal static object GetLocalEndPoint(object a) { return ((Socket)a).LocalEndPoint; }
        internal static int GetPort(object a) { return ((IPEndPoint)a).Port; }
        internal static object GetEndPointAddress(object a) { return ((IPEndPoint)a).Address; }
        internal static object GetNetworkStream(object a) { return ((TcpClient)a).GetStream(); }
        internal static void CloseClient(object a) { ((TcpClient)a).Close(); }
    }
}
