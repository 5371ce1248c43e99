using System.Runtime.CompilerServices;
using BinaryStreams;
using HallPackets;
using QQRobot;
using Runtime.Sessions;

namespace addfokHHq39yr41TBoQ
{
	/// <summary>
	/// Outgoing lobby query for command 392. It has no settable fields.
	/// </summary>
	internal class HallQueryPacket : HallPacket
	{
		public static object DefaultLabel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HallQueryPacket(SessionManager session)
			: base((QQCommand)392u, false, session)
		{
			RunBootstrap();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HallQueryPacket(SeekableBinaryWriter incomingPacket, int owner, SessionManager session, bool flag)
			: base(incomingPacket, owner, session, flag)
		{
			RunBootstrap();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString2()
		{
			return Resources3.StringTable.GetString(102378);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WritePayload(SeekableBinaryWriter writer)
		{
			// Fixed layout: byte 3, a zero UInt16, one char, then a zero byte. The char's encoded
			// width is whatever SeekableBinaryWriter.WriteChar writes.
			WriteByte12(writer, 3);
			WriteUShort(writer, 0);
			WriteChar5(writer, GetVersion());
			WriteByte12(writer, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static HallQueryPacket()
		{
			RunBootstrap();
			// Built from the same string entry, 102310, as StatusPacket.PayloadTemplate, but held
			// as a separate array.
			DefaultLabel = EncodeString(Resources3.StringTable.GetString(102310));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunBootstrap()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteByte12(object writer, byte value)
		{
			((SeekableBinaryWriter)writer).WriteByte27(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteUShort(object writer, ushort value)
		{
			((SeekableBinaryWriter)writer).WriteUInt16(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteChar5(object writer, char value)
		{
			((SeekableBinaryWriter)writer).WriteChar(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncodeString(object value)
		{
			return DataCodec.BinaryHelpers.ParseHexString((string)value);
		}
	}
}
