using System;
using System.Net;
using System.Runtime.CompilerServices;

namespace Network.Peering
{
	internal class PeerSender : Transport.UdpServerBase, IDisposable, Messaging5.IPeerConnection, SessionControl.WeldaVodChannel, Server.Nodes.IServerNode, SihTKHXOa2gGkecfJi5.IChannelStatus
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ResolveConnection(object status, object endPoint)
		{
			return ((zGlb6YLxr2WlKke6g8l.ConnectionStatus)status).IsChannelBusy((IPEndPoint)endPoint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsChannelBusy(IPEndPoint endPoint)
		{
			bool result;
			// With no status object the check yields false, so no packet is ever discarded.
			if (GetStatus() != null)
			{
				result = ResolveConnection(GetStatus(), endPoint);
			}
			else
			{
				result = false;
			}
			return result;
		}

		private Transport3.UdpSocketWrapper sharedSocket;

		/// <summary>
		/// Runs the engine over the given, already bound socket, so its traffic leaves from that
		/// socket's local port, and starts it. The reliable session layer that the flag, the
		/// callbacks and the user ID are meant for is lost, so GetStatus() stays null.
		/// </summary>
		public void Configure(Transport3.UdpSocketWrapper socket, bool reliable, Client.Transport.IReliableUdpCallbacks callbacks, string userID)
		{
			this.sharedSocket = socket;
			this.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Transport3.UdpSocketWrapper CreateProtocolHandler()
		{
			Transport3.UdpSocketWrapper handler;
			if (this.sharedSocket != null)
			{
				return this.sharedSocket;
			}
			// A remote host, when set, is passed along with the port; otherwise only the port is
			// used.
			if (GetRemoteHost() != null)
			{
				handler = new Transport3.UdpSocketWrapper(GetRemoteHost(), port);
			}
			else
			{
				handler = new Transport3.UdpSocketWrapper(port);
			}
			return handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SendToEndPoint(IPEndPoint endPoint, PacketContract.IPacketContract packet, ESFramework.ActionTypeOnChannelIsBusy action)
		{
			// A true status check plus Discard drops the packet and returns false; any other case
			// sends, and true only means the send was issued.
			if (IsChannelBusy(endPoint) && action == ESFramework.ActionTypeOnChannelIsBusy.Discard)
			{
				return false;
			}
			SendMessage(packet, endPoint);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SendToEndPointAsync(IPEndPoint endPoint, PacketContract.IPacketContract packet, ESFramework.ActionTypeOnChannelIsBusy action)
		{
			if (IsChannelBusy(endPoint) && action == ESFramework.ActionTypeOnChannelIsBusy.Discard)
			{
				return false;
			}
			SendMessageTo(packet, endPoint);
			return true;
		}
	}
}
