using System;
using System.Linq;
using System.Web;
using System.Runtime.CompilerServices;

namespace P2PRouting
{
	internal partial class P2PMessageRouter : MessageRouting.IMessageProcessor
	{
		// Fields
		private object peerTable;
		/// <summary>
		/// peerTable and addressBook stay null until BindSession runs, and BindSession stores
		/// whatever the session returns, null included. ProcessMessage tests both before each use,
		/// so with either one missing those updates are skipped while the session manager is still
		/// updated.
		/// </summary>
		private object addressBook;
		private object messageTypeRoom;
		private object packetFactory;
		private object sessionManager;

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetMessageTypeRoom(SOLTADEX.Communication.Plus.Application.P2PSession.P2PSessionMessageTypeRoom room)
		{
			// CanProcess and every branch of ProcessMessage dereference this room, so it must be
			// set before any message arrives.
			messageTypeRoom = room;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetProbeResolver(PacketFactories.IPacketFactory factory)
		{
			packetFactory = factory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal void SetPeerRegistry(P2P.Sessions.IP2PSessionManager manager)
		{
			sessionManager = manager;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void BindSession(JpDKxxkzCfcQsIIy5ji.ISessionSource session)
		{
			// Both are read from the same session, so a rebind replaces them together.
			peerTable = GetPeerTable(session);
			addressBook = GetAddressBook(session);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CanProcess(int messageType)
		{
			return MessageTypeRoomContains(messageTypeRoom, messageType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChannelModels.IPacket ProcessMessage(ChannelModels.IPacket packet)
		{
			SOLTADEX.Communication.Plus.Application.P2PSession.UserAddressInfo userAddressInfo;
			int messageType = GetMessageType(GetHeader(packet));

			// The branches are tried in this order and each returns at once, so if two room values
			// were equal only the earlier branch would run.
			if (messageType == GetEndpointMessageType(messageTypeRoom))
			{
				SOLTADEX.Communication.Plus.Application.P2PSession.SessionEndpoint sessionEndpoint = ((PacketFactories.IPacketFactory)packetFactory).Create<SOLTADEX.Communication.Plus.Application.P2PSession.SessionEndpoint>(packet);
				// The packet's source endpoint must be an IPEndPoint, or this cast throws
				// InvalidCastException.
				System.Net.IPEndPoint remoteEndPoint = (System.Net.IPEndPoint)GetRemoteEndPoint(packet);
				// Keep this ahead of the lookup below. The port fix and the peer update act on the
				// address info read after this message's endpoints were recorded.
				RegisterPeer(sessionManager, GetUserId(GetHeader(packet)), new SOLTADEX.Communication.Basic.AgileIPEndPoint(remoteEndPoint), GetAgileEndPoint(sessionEndpoint));
				userAddressInfo = (SOLTADEX.Communication.Plus.Application.P2PSession.UserAddressInfo)LookupUserAddress(sessionManager, GetUserId(GetHeader(packet)));
				if (AreStringsEqual(GetIPAddress(remoteEndPoint).ToString(), GetPublicIP(GetP2PAddress(userAddressInfo))))
				{
					SetPublicUdpPort(GetP2PAddress(userAddressInfo), GetPort(remoteEndPoint));
				}
				if (peerTable != null)
				{
					UpdatePeerAddress(peerTable, userAddressInfo);
				}
				// None of the handled types returns a reply packet, and unknown types also fall
				// through to null.
				return null;
			}

			if (messageType == GetReceiveUdpProbe(messageTypeRoom))
			{
				// The contract is parsed even when no peer table is bound; in that case it is
				// discarded.
				SOLTADEX.Communication.Plus.Application.P2PSession.ReceiveP2PProbeNotifyContract probeContract = ((PacketFactories.IPacketFactory)packetFactory).Create<SOLTADEX.Communication.Plus.Application.P2PSession.ReceiveP2PProbeNotifyContract>(packet);
				if (peerTable != null)
				{
					RecordPeerEndPoints(peerTable, GetUserId(GetHeader(packet)), GetProbeSourceEndPoint(probeContract), GetEndingEndPoint(probeContract));
				}
				return null;
			}

			if (messageType == GetInviteTcpP2P(messageTypeRoom))
			{
				userAddressInfo = (SOLTADEX.Communication.Plus.Application.P2PSession.UserAddressInfo)LookupUserAddress(sessionManager, GetUserId(GetHeader(packet)));
				if (addressBook != null)
				{
					StoreAddressEntry(addressBook, userAddressInfo);
				}
				return null;
			}

			if (messageType == GetInviteUdpP2P(messageTypeRoom))
			{
				userAddressInfo = (SOLTADEX.Communication.Plus.Application.P2PSession.UserAddressInfo)LookupUserAddress(sessionManager, GetUserId(GetHeader(packet)));
				if (peerTable != null)
				{
					AddPeerAddress(peerTable, userAddressInfo);
				}
				return null;
			}

			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public P2PMessageRouter()
		{
			// The constructor leaves the room null, so CanProcess throws NullReferenceException
			// until SetMessageTypeRoom runs.
			messageTypeRoom = null;
			lFsjaqqhvcpRQmnKlPsp(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPeerTable(object session)
		{
			return ((JpDKxxkzCfcQsIIy5ji.ISessionSource)session).GetUdpChannelManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAddressBook(object session)
		{
			return ((JpDKxxkzCfcQsIIy5ji.ISessionSource)session).GetTcpChannelManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MessageTypeRoomContains(object room, int messageType)
		{
			return ((SOLTADEX.Communication.Plus.Core.BaseMessageTypeRoom)room).Contains(messageType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHeader(object packet)
		{
			return ((ChannelModels.IPacket)packet).Header;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMessageType(object header)
		{
			return ((Messaging14.IMessage)header).MessageType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetEndpointMessageType(object room)
		{
			return ((SOLTADEX.Communication.Plus.Application.P2PSession.P2PSessionMessageTypeRoom)room).Int32_0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRemoteEndPoint(object packet)
		{
			return ((ChannelModels.IPacket)packet).GetSourceEndPoint();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserId(object header)
		{
			return ((Messaging14.IMessage)header).UserID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAgileEndPoint(object sessionEndpoint)
		{
			return ((SOLTADEX.Communication.Plus.Application.P2PSession.SessionEndpoint)sessionEndpoint).Endpoint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RegisterPeer(object manager, object userId, object publicEndPoint, object localEndPoint)
		{
			((P2P.Sessions.IP2PSessionManager)manager).UpdateUserEndPoints((string)userId, (SOLTADEX.Communication.Basic.AgileIPEndPoint)publicEndPoint, (SOLTADEX.Communication.Basic.AgileIPEndPoint)localEndPoint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupUserAddress(object manager, object userId)
		{
			return ((P2P.Sessions.IP2PSessionManager)manager).GetUserAddressInfo((string)userId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIPAddress(object endPoint)
		{
			return ((System.Net.IPEndPoint)endPoint).Address;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetP2PAddress(object userAddressInfo)
		{
			return ((SOLTADEX.Communication.Plus.Application.P2PSession.UserAddressInfo)userAddressInfo).P2PAddress_0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPublicIP(object p2pAddress)
		{
			return ((SOLTADEX.Communication.Basic.Server.UserManagement.P2PAddress)p2pAddress).PublicIP;
		}

		/// <summary>
		/// This is string value equality, not reference equality. Two nulls compare equal, and null
		/// against any text compares unequal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			// A non-string argument throws InvalidCastException here rather than comparing false.
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPort(object endPoint)
		{
			return ((System.Net.IPEndPoint)endPoint).Port;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPublicUdpPort(object p2pAddress, int value)
		{
			((SOLTADEX.Communication.Basic.Server.UserManagement.P2PAddress)p2pAddress).PublicUdpPort = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdatePeerAddress(object table, object userAddressInfo)
		{
			((MLPhNjeq84kvrlnrba1.P2PChannelConnector)table).ConnectToUserIfAbsent((SOLTADEX.Communication.Plus.Application.P2PSession.UserAddressInfo)userAddressInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetReceiveUdpProbe(object room)
		{
			return ((SOLTADEX.Communication.Plus.Application.P2PSession.P2PSessionMessageTypeRoom)room).ReceiveUdpP2PProbe;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProbeSourceEndPoint(object contract)
		{
			return ((SOLTADEX.Communication.Plus.Application.P2PSession.ReceiveP2PProbeNotifyContract)contract).SourceIPEndPoint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEndingEndPoint(object contract)
		{
			return ((SOLTADEX.Communication.Plus.Application.P2PSession.ReceiveP2PProbeNotifyContract)contract).EndingIPEndPoint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RecordPeerEndPoints(object table, object userId, object sourceEndPoint, object endingEndPoint)
		{
			((MLPhNjeq84kvrlnrba1.P2PChannelConnector)table).AddChannel((string)userId, (SOLTADEX.Communication.Basic.AgileIPEndPoint)sourceEndPoint, (SOLTADEX.Communication.Basic.AgileIPEndPoint)endingEndPoint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetInviteTcpP2P(object room)
		{
			return ((SOLTADEX.Communication.Plus.Application.P2PSession.P2PSessionMessageTypeRoom)room).InviteTcpP2P;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StoreAddressEntry(object book, object userAddressInfo)
		{
			((MLPhNjeq84kvrlnrba1.P2PChannelConnector)book).RemoveUserAddress((SOLTADEX.Communication.Plus.Application.P2PSession.UserAddressInfo)userAddressInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetInviteUdpP2P(object room)
		{
			return ((SOLTADEX.Communication.Plus.Application.P2PSession.P2PSessionMessageTypeRoom)room).InviteUdpP2P;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPeerAddress(object table, object userAddressInfo)
		{
			((MLPhNjeq84kvrlnrba1.P2PChannelConnector)table).RemoveUserAddress((SOLTADEX.Communication.Plus.Application.P2PSession.UserAddressInfo)userAddressInfo);
		}
	}
}
