using System.Runtime.CompilerServices;
using BinaryStreams;
using Client.Messaging;
using ClientPackets2;
using QQRobot;
using QQRobot.Packets.QTalk.Out;
using Runtime.Sessions;

namespace UserPropertyPackets
{
	/// <summary>
	/// Outgoing packet for command 593. Set OpType before writing, since it alone picks the
	/// payload. Only GetUserInfo and ChangeSignature add bytes after the op code.
	/// </summary>
	internal class UserPropertyPacket : ClientPacketBase
	{
		private static object SignatureTrailer;

		[CompilerGenerated]
		private string signature;

		[CompilerGenerated]
		private UserPropertyOpType0A opType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserPropertyPacket(SessionManager session)
			: base((QQCommand)593u, true, session)
		{
			InitStatics();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserPropertyPacket(SeekableBinaryWriter incomingPacket, int owner, SessionManager session, bool flag)
			: base(incomingPacket, owner, session, flag)
		{
			InitStatics();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString2()
		{
			return Resources3.StringTable.GetString(102116);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public string get_Signature()
		{
			return this.signature;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public void set_Signature(string value)
		{
			this.signature = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WritePayload(SeekableBinaryWriter writer)
		{
			// The op type leads as a ushort. An op type with no branch below therefore sends just
			// these two bytes.
			WriteUShort2(writer, (ushort)(int)get_OpType());
			UserPropertyOpType0A currentOpType = get_OpType();
			if (currentOpType == UserPropertyOpType0A.GetUserInfo)
			{
				// The account's uin, in the variable-length encoding from BoxUInt. Its byte count
				// depends on the value.
				byte[] uinBytes = (byte[])BoxUInt(ReadUIntFrom(GetAccount()));
				WriteByte11(writer, 50);
				// This length counts the tag byte 8 plus the uin bytes. For example, a 4-byte
				// encoded uin gives 5.
				WriteByte11(writer, (byte)(uinBytes.Length + 1));
				WriteByte11(writer, 8);
				WriteBytes16(writer, uinBytes);
			}
			else if (currentOpType == UserPropertyOpType0A.ChangeSignature)
			{
				WriteUShort2(writer, 29217);
				WriteByte11(writer, 34);
				// The signature goes as UTF-8 bytes behind a one-byte length. The encoded text
				// must stay within 255 bytes for the length to match.
				byte[] signatureBytes = (byte[])UnwrapValue(get_Signature());
				WriteByte11(writer, (byte)signatureBytes.Length);
				WriteBytes16(writer, signatureBytes);
				// A fixed trailer, decoded once for the whole type, ends every signature change.
				WriteBytes16(writer, SignatureTrailer);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public UserPropertyOpType0A get_OpType()
		{
			return this.opType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public void set_OpType(UserPropertyOpType0A value)
		{
			this.opType = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static UserPropertyPacket()
		{
			InitStatics();
			// Decoded from a hex string in the string table when the type first loads. Every
			// instance then writes the same array.
			SignatureTrailer = EncodeString(Resources3.StringTable.GetString(102168));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitStatics()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteUShort2(object writer, ushort value)
		{
			((SeekableBinaryWriter)writer).WriteUInt16(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteByte11(object writer, byte value)
		{
			((SeekableBinaryWriter)writer).WriteByte27(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UnwrapValue(object value)
		{
			return DataCodec.BinaryHelpers.Utf8GetBytes((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteBytes16(object writer, object value)
		{
			((SeekableBinaryWriter)writer).WriteBytes((byte[])value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint ReadUIntFrom(object account)
		{
			return ((QqAccount)account).GetUin();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BoxUInt(uint value)
		{
			return DataCodec.BinaryHelpers.EncodeVariableLength(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncodeString(object value)
		{
			return DataCodec.BinaryHelpers.ParseHexString((string)value);
		}
	}
}
