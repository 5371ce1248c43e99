using System.Runtime.CompilerServices;
using BinaryStreams;
using HallPackets;
using QQRobot;
using Runtime.Sessions;

namespace StatusPackets
{
	/// <summary>
	/// Outgoing lobby packet for command 380. It carries one status byte.
	/// </summary>
	internal class StatusPacket : HallPacket
	{
		public static object PayloadTemplate;

		[CompilerGenerated]
		private byte statusFlag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatusPacket(SessionManager session)
			: base((QQCommand)380u, false, session)
		{
			InitStaticState();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatusPacket(SeekableBinaryWriter incomingPacket, int owner, SessionManager session, bool flag)
			: base(incomingPacket, owner, session, flag)
		{
			InitStaticState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString2()
		{
			return Resources3.StringTable.GetString(102268);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public byte get_StatusFlag()
		{
			return this.statusFlag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public void set_StatusFlag(byte value)
		{
			this.statusFlag = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WritePayload(SeekableBinaryWriter writer)
		{
			// Fixed layout: byte 1, a zero Int32, then the flag, so the flag sits at offset 5. The
			// shared template follows.
			WriteByte8(writer, 1);
			WriteInt(writer, 0);
			WriteByte8(writer, get_StatusFlag());
			WriteBytes12(writer, PayloadTemplate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static StatusPacket()
		{
			InitStaticState();
			// Decoded once from hex string 102310. HallQueryPacket.DefaultLabel is built from the
			// same entry, so changing it affects both.
			PayloadTemplate = EncodeString(Resources3.StringTable.GetString(102310));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitStaticState()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteByte8(object writer, byte value)
		{
			((SeekableBinaryWriter)writer).WriteByte27(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteInt(object writer, int value)
		{
			((SeekableBinaryWriter)writer).WriteInt32(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteBytes12(object writer, object value)
		{
			((SeekableBinaryWriter)writer).WriteBytes((byte[])value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncodeString(object value)
		{
			return DataCodec.BinaryHelpers.ParseHexString((string)value);
		}
	}
}
