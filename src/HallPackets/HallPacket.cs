using System.Runtime.CompilerServices;
using Networking;
using ofDpHj0cPOBFALOvxbR;
using Protocol.Packets2;
using QQRobot;
using QQRobot.Packets;

namespace HallPackets
{
	internal abstract partial class HallPacket : LoginPacketHandler
	{
		protected HallPacket(QQCommand command, bool ack, Runtime.Sessions.SessionManager session) : base(command, ack, session)
		{
			ApplyHallDefaults();
		}

		protected HallPacket(BinaryStreams.SeekableBinaryWriter body, int length, Runtime.Sessions.SessionManager session, bool udp) : base(body, length, session, udp)
		{
			ApplyHallDefaults();
		}

		/// <summary>
		/// Shared setup for lobby packets: the client version, the QTHall packet type, and the
		/// entry name taken from ProtocolSeven.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyHallDefaults()
		{
			SetVersion(QQGlobal.QT_CLIENT_VERSION);
			SetPacketType(this, PacketType.QTHall);
			SetEntryName(this, GetEntryName(NetworkProtocol.ProtocolSeven));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStaticInit()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPacketType(object handler, PacketType packetType)
		{
			((PacketHandler)handler).SetPacketType(packetType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryName(object protocol)
		{
			return ((NetworkProtocol)protocol).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryName(object handler, object name)
		{
			((PacketHandler)handler).SetProtocolName((string)name);
		}
	}
}
