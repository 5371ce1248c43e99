using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using App.Sso;
using BinaryStreams;
using Client.Messaging;
using Networking;
using ofDpHj0cPOBFALOvxbR;
using Protocol.Packets2;
using QQRobot.Packets;
using w51TlPraYeKl8V9Nm8K;
using YYVabdoms4CMQNvVUNj;

namespace Network.Packets
{
	internal class OutgoingPacket : LoginPacketHandler
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string Label()
		{
			return (string)OutgoingPacket.GetItemName(NetworkProtocol.ProtocolSix);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString2()
		{
			return Resources3.StringTable.GetString(102748);
		}

		/// <summary>
		/// The getter always returns false, so a value passed to the setter only reaches the base
		/// and is never read back here.
		/// </summary>
		public override bool LengthPrefixed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.LengthPrefixed = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Serialize(SeekableBinaryWriter writer)
		{
			// The same value that is passed as the key to Transform below is written here in
			// clear, ahead of the encrypted body.
			OutgoingPacket.WriteBytes11(writer, OutgoingPacket.ReadValue(OutgoingPacket.ReadObject(GetAccount())));
			SeekableBinaryWriter body = new SeekableBinaryWriter();
			try
			{
				OutgoingPacket.WriteBytes11(body, ProtocolConstants.ovj5mrytEao);
				OutgoingPacket.WriteBytes11(body, ProtocolConstants.XPH5mkWsVKP);
				OutgoingPacket.WriteUInt(body, OutgoingPacket.ReadUInt(GetAccount()));
				// This is a caller-set field written as 16 bits.
				OutgoingPacket.WriteUShort(body, this.HeaderValue);
				OutgoingPacket.WriteBytes11(body, new byte[2]);
				OutgoingPacket.WriteBytes11(body, ProtocolConstants.kV85mmMPAEe);
				// The cast to ushort keeps only the low 16 bits, so a 70000-byte buffer would be
				// prefixed as 4464.
				OutgoingPacket.WriteUShort(body, (ushort)((Array)OutgoingPacket.ReadBuffer(OutgoingPacket.ReadObject(GetAccount()))).Length);
				// This must follow its length prefix directly, because the prefix counts exactly
				// these bytes.
				OutgoingPacket.WriteBytes11(body, OutgoingPacket.ReadBuffer(OutgoingPacket.ReadObject(GetAccount())));
				// Only the encrypted bytes reach the writer; the plain body is never written. The
				// body must be complete before ToBytes copies it out.
				byte[] encrypted = (byte[])OutgoingPacket.Transform(Crypter, OutgoingPacket.ToBytes(body), OutgoingPacket.ReadValue(OutgoingPacket.ReadObject(GetAccount())));
				OutgoingPacket.WriteBytes11(writer, encrypted);
			}
			finally
			{
				// The body is disposed even when reading the account data or encrypting throws.
				if (body != null)
				{
					OutgoingPacket.ReleaseWriter(body);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static OutgoingPacket()
		{
			OutgoingPacket.Initialize12();
			OutgoingPacket.DefaultHeader = new byte[4];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemName(object obj)
		{
			return ((NetworkProtocol)obj).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize12()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Dispatch(object obj, PacketType value)
		{
			((PacketHandler)obj).SetPacketType(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabled(object obj, bool value)
		{
			((LoginPacketHandler)obj).LengthPrefixed = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadObject(object obj)
		{
			return ((QqAccount)obj).GetLink();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadValue(object obj)
		{
			return ((SsoKeyProvider)obj).GetInitialKey();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteBytes11(object obj, object arg)
		{
			((SeekableBinaryWriter)obj).WriteBytes((byte[])arg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint ReadUInt(object obj)
		{
			return ((QqAccount)obj).GetUin();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteUInt(object obj, uint arg)
		{
			((SeekableBinaryWriter)obj).WriteUInt32(arg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteUShort(object obj, ushort arg)
		{
			((SeekableBinaryWriter)obj).WriteUInt16(arg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadBuffer(object obj)
		{
			return ((SsoKeyProvider)obj).s8V56h9YJLe();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBytes(object obj)
		{
			return ((SeekableBinaryWriter)obj).ReadAllBytes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Transform(object obj, object data, object key)
		{
			return ((Cipher)obj).Encrypt((byte[])data, (byte[])key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseWriter(object obj)
		{
			((IDisposable)obj).Dispose();
		}

		private static object DefaultHeader;

		public object Payload;

		public List<uint> ItemIds;

		public ushort HeaderValue;
	}
}
