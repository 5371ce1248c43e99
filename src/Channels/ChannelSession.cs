using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using AgileChannels;
using ComposedClient;
using ESFramework;
using Messaging5;
using PacketContract;
using SessionControl;
using Transport;
using Transport3;
using zGlb6YLxr2WlKke6g8l;

namespace Channels
{
	internal class ChannelSession : UdpServerBase, IDisposable, IPeerConnection, WeldaVodChannel, IAgileChannel, IComposedClient
	{
		private object agileEndpoint;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AgileIPE GetMode()
		{
			return (AgileIPE)agileEndpoint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetMode(AgileIPE value)
		{
			agileEndpoint = value;
		}

		public bool ChannelIsBusy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// With no status object, the channel never counts as busy.
				if (GetStatus() != null)
				{
					return MatchEndpoint(GetStatus(), GetEndpoint(agileEndpoint));
				}
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override UdpSocketWrapper CreateProtocolHandler()
		{
			// A host name is resolved once through DNS and replaced by its first address, keeping
			// the port. If DNS returns no addresses, the name stays and IPAddress.Parse below
			// throws FormatException.
			if (!IsIpAddress(GetHostName(agileEndpoint)))
			{
				IPHostEntry hostEntry = (IPHostEntry)ResolveHost(GetHostName(agileEndpoint));
				IPAddress[] addresses = (IPAddress[])GetAddressList(hostEntry);
				if (addresses.Length > 0)
				{
					agileEndpoint = new AgileIPE(addresses[0].ToString(), GetPort(agileEndpoint));
				}
			}
			IPAddress address = (IPAddress)ParseIpAddress(GetHostName(agileEndpoint));
			// A positive port uses that port, and fills an unset remote host from the first entry
			// for this address family; that list must not be empty. A remote host alone gets port
			// 0. With neither, the socket is created from the address family only.
			if (port > 0 || GetRemoteHost() != null)
			{
				if (port > 0)
				{
					if (GetRemoteHost() == null)
					{
						List<string> localHosts = NetworkHelper.GetLocalIPs(GetAddressFamily(address));
						SetRemoteHost(localHosts[0]);
					}
					return new UdpSocketWrapper(GetRemoteHost(), port);
				}
				return new UdpSocketWrapper(GetRemoteHost(), 0);
			}
			return new UdpSocketWrapper(GetAddressFamily(address));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool TryOpen(IPacketContract message, bool direct, ActionTypeOnChannelIsBusy busyAction)
		{
			// A busy channel blocks sending only under Discard; any other busy action still sends
			// at once.
			bool canSend = !ChannelIsBusy || busyAction != ActionTypeOnChannelIsBusy.Discard;
			if (!canSend)
			{
				return false;
			}
			// Both paths target agileEndpoint's EndPoint, which may already hold the resolved
			// address.
			if (direct)
			{
				SendMessageTo(message, (IPEndPoint)GetEndpoint(agileEndpoint));
			}
			else
			{
				SendMessage(message, (IPEndPoint)GetEndpoint(agileEndpoint));
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ChannelSession()
		{
			InitializeRuntimeSession();
			InitializeBootstrapSession();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntimeSession()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEndpoint(object value)
		{
			return ((AgileIPE)value).EndPoint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MatchEndpoint(object status, object endpoint)
		{
			return ((ConnectionStatus)status).IsChannelBusy((IPEndPoint)endpoint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHostName(object value)
		{
			return ((AgileIPE)value).Host;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsIpAddress(object value)
		{
			return NetworkHelper.IsIPAddress((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveHost(object value)
		{
			return Dns.GetHostEntry((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAddressList(object value)
		{
			return ((IPHostEntry)value).AddressList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPort(object value)
		{
			return ((AgileIPE)value).Port;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ParseIpAddress(object value)
		{
			return IPAddress.Parse((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AddressFamily GetAddressFamily(object value)
		{
			return ((IPAddress)value).AddressFamily;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeBootstrapSession()
		{
			ResourceLoader.AssemblyLoader.Initialize();
		}
	}
}
