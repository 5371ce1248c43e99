using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Networking.Utilities;

namespace NetworkClient
{
	/// <summary>
	/// Owns one TcpClient, and Dispose closes it.
	/// </summary>
	internal sealed class TcpSession : IDisposable
	{
		public TcpSession()
		{
		}

		public TcpSession(string host, int port) : this(host, port, 0, null)
		{
		}

		public TcpSession(string host, int port, int localPort) : this(host, port, localPort, null)
		{
		}

		public TcpSession(string host, int port, int localPort, string localAddress)
		{
			this.host = host;
			this.port = port;
			this.localPort = localPort;
			this.localAddress = localAddress;
		}

		public string Host
		{
			get
			{
				return this.host;
			}
			set
			{
				this.host = value;
			}
		}

		public int Port
		{
			get
			{
				return this.port;
			}
			set
			{
				this.port = value;
			}
		}

		public int LocalPort
		{
			get
			{
				return this.localPort;
			}
			set
			{
				this.localPort = value;
			}
		}

		public string LocalAddress
		{
			get
			{
				return this.localAddress;
			}
			set
			{
				this.localAddress = value;
			}
		}

		public int SendBufferSize
		{
			get
			{
				return this.sendBufferSize;
			}
			set
			{
				this.sendBufferSize = value;
			}
		}

		public int ReceiveBufferSize
		{
			get
			{
				return this.receiveBufferSize;
			}
			set
			{
				this.receiveBufferSize = value;
			}
		}

		/// <summary>
		/// Resolves the host, creates and binds the client, then connects and returns its stream.
		/// Any failure closes the client and rethrows.
		/// </summary>
		public NetworkStream OpenStream()
		{
			NetworkStream result;
			try
			{
				if (!TcpSession.IsNullOrEmpty(this.host))
				{
					IPHostEntry hostEntry = (IPHostEntry)TcpSession.ResolveHost(this.host);
					if (((Array)TcpSession.GetAddressList(hostEntry)).Length > 0)
					{
						// Replaces the stored host with the first resolved address, so the parse
						// below always sees an address string. If the list is empty the original
						// text is parsed, and a host name then throws.
						this.host = ((IPAddress[])TcpSession.GetAddressList(hostEntry))[0].ToString();
					}
				}
				IPAddress ipaddress = (IPAddress)TcpSession.ParseAddress(this.host);
				if (TcpSession.GetAddressFamily(ipaddress) == AddressFamily.InterNetworkV6 && !TcpSession.IsIPv6Supported())
				{
					throw new NotSupportedException("您的操作系统不支持IPV6!");
				}
				if (TcpSession.GetAddressFamily(ipaddress) == AddressFamily.InterNetwork && !TcpSession.IsIPv4Supported())
				{
					throw new NotSupportedException(Resources3.StringTable.GetString(193060));
				}
				// Binds explicitly only when a local port above zero or a local address is set.
				// With an address but port 0, the OS picks the port.
				if (this.localPort > 0 || this.localAddress != null)
				{
					if (this.localAddress == null)
					{
						// Uses the first local address of the remote's family. An empty list
						// throws, which lands in the catch below.
						List<string> list = NetworkHelper2.GetLocalAddressesByFamily(TcpSession.GetAddressFamily(ipaddress));
						this.localAddress = list[0];
					}
					// This constructor binds immediately, so the local address must be of the same
					// family as the remote one.
					this.client = new TcpClient(new IPEndPoint((IPAddress)TcpSession.ParseAddress(this.localAddress), this.localPort));
				}
				else
				{
					this.client = new TcpClient(TcpSession.GetAddressFamily(ipaddress));
				}
				TcpSession.SetReuseAddress(TcpSession.GetSocket(this.client), SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
				// Buffer sizes are applied before Connect. The defaults are 8192 bytes each.
				TcpSession.SetSocketBufferSize(TcpSession.GetSocket(this.client), SocketOptionLevel.Socket, SocketOptionName.SendBuffer, this.sendBufferSize);
				TcpSession.SetSocketBufferSize(TcpSession.GetSocket(this.client), SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, this.receiveBufferSize);
				TcpSession.ConnectClient(this.client, this.host, this.port);
				// Stores the actual local endpoint after connecting. A later call to OpenStream
				// will then bind to this same port.
				this.localPort = TcpSession.GetPort((IPEndPoint)TcpSession.GetLocalEndPoint(TcpSession.GetSocket(this.client)));
				this.localAddress = TcpSession.GetAddress((IPEndPoint)TcpSession.GetLocalEndPoint(TcpSession.GetSocket(this.client))).ToString();
				NetworkStream networkStream = (NetworkStream)TcpSession.GetStream2(this.client);
				result = networkStream;
			}
			catch (Exception ex)
			{
				if (this.client != null)
				{
					TcpSession.CloseClient(this.client);
				}
				throw ex;
			}
			return result;
		}

		public void Dispose()
		{
			if (this.client != null)
			{
				TcpSession.CloseClient(this.client);
			}
		}

		internal static bool IsNullOrEmpty(object value)
		{
			return NetworkHelper2.MatchesPattern(value);
		}

		internal static object ResolveHost(object hostName)
		{
			return Dns.GetHostEntry((string)hostName);
		}

		internal static object GetAddressList(object hostEntry)
		{
			return ((IPHostEntry)hostEntry).AddressList;
		}

		internal static object ParseAddress(object address)
		{
			return IPAddress.Parse((string)address);
		}

		internal static AddressFamily GetAddressFamily(object address)
		{
			return ((IPAddress)address).AddressFamily;
		}

		internal static bool IsIPv6Supported()
		{
			return Socket.OSSupportsIPv6;
		}

		internal static bool IsIPv4Supported()
		{
			return Socket.SupportsIPv4;
		}

		internal static object GetSocket(object tcpClient)
		{
			return ((TcpClient)tcpClient).Client;
		}

		internal static void SetReuseAddress(object socket, SocketOptionLevel level, SocketOptionName name, bool value)
		{
			((Socket)socket).SetSocketOption(level, name, value);
		}

		internal static void SetSocketBufferSize(object socket, SocketOptionLevel level, SocketOptionName name, int value)
		{
			((Socket)socket).SetSocketOption(level, name, value);
		}

		internal static void ConnectClient(object tcpClient, object hostName, int port)
		{
			((TcpClient)tcpClient).Connect((string)hostName, port);
		}

		internal static object GetLocalEndPoint(object socket)
		{
			return ((Socket)socket).LocalEndPoint;
		}

		internal static int GetPort(object endPoint)
		{
			return ((IPEndPoint)endPoint).Port;
		}

		internal static object GetAddress(object endPoint)
		{
			return ((IPEndPoint)endPoint).Address;
		}

		internal static object GetStream2(object tcpClient)
		{
			return ((TcpClient)tcpClient).GetStream();
		}

		internal static void CloseClient(object tcpClient)
		{
			((TcpClient)tcpClient).Close();
		}

		private TcpClient client = null;

		private string host = "";

		private int port = 0;

		private int localPort = 0;

		private string localAddress = null;

		private int sendBufferSize = 8192;

		private int receiveBufferSize = 8192;
	}
}
