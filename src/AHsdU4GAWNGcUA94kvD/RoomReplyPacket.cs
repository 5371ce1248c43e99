using App.Sso;
using BinaryStreams;
using Client.Messaging;
using EblFjIvVIkaoY7u7Zrj;
using PacketCodec4;
using Runtime.Sessions;
using w51TlPraYeKl8V9Nm8K;

namespace AHsdU4GAWNGcUA94kvD
{
	internal class RoomReplyPacket : ProtocolPacket
	{
		private string sessionTicket;

		private uint roomId;

		private QQRobot.Packets.QTalk.Out.QTRoomRequestType requestType;

		public override string CommandName()
		{
			return StringTable.GetString(98028);
		}

		public string GetSessionTicket()
		{
			return sessionTicket;
		}

		private void SetSessionTicket(string value)
		{
			sessionTicket = value;
		}

		public uint RoomID
		{
			get
			{
				return roomId;
			}
			private set
			{
				roomId = value;
			}
		}

		public QQRobot.Packets.QTalk.Out.QTRoomRequestType GetRequestType()
		{
			return requestType;
		}

		public void SetRequestType(QQRobot.Packets.QTalk.Out.QTRoomRequestType value)
		{
			requestType = value;
		}

		protected override void ReadBody(SeekableBinaryWriter reader)
		{
			SetRequestType((QQRobot.Packets.QTalk.Out.QTRoomRequestType)reader.ReadByte18());
			// Only session key replies carry the key and checksum. Other request types end here
			// and leave the session unchanged.
			if (GetRequestType() != QQRobot.Packets.QTalk.Out.QTRoomRequestType.GetRoomSessionKey)
			{
				return;
			}
			// Two bytes precede the 16-byte key. Each read advances the reader, so these reads
			// must stay in this order.
			reader.ReadByte18();
			reader.ReadByte18();
			QqAccount account = Session.GetSession();
			((SsoKeyProvider)account.GetLink()).SetRoomSessionKey(reader.ReadBytes(16));
			// Four bytes sit between the key and the 4-byte checksum.
			reader.ReadUInt32();
			((SessionManager)Session).SetChecksum(reader.ReadBytes(4));
		}
	}
}
namespace App.SysNotifications
{
	internal class SysNotifyPacket : ProtocolPacket
	{
		private byte headerByte;

		private uint sourceId;

		private QQRobot.Packets.QTalk.In.QTSysNotifyType notifyType;

		public byte GetHeaderByte()
		{
			return headerByte;
		}

		public void SetHeaderByte(byte value)
		{
			headerByte = value;
		}

		public override string CommandName()
		{
			return StringTable.GetString(98102);
		}

		public uint GetSourceId()
		{
			return sourceId;
		}

		private void SetSourceId(uint value)
		{
			sourceId = value;
		}

		public QQRobot.Packets.QTalk.In.QTSysNotifyType GetNotifyType()
		{
			return notifyType;
		}

		private void SetNotifyType(QQRobot.Packets.QTalk.In.QTSysNotifyType value)
		{
			notifyType = value;
		}

		protected override void ReadBody(SeekableBinaryWriter reader)
		{
			reader.ReadUInt32();
			// This length prefix sets exactly how many bytes are read and decrypted.
			int length = reader.ReadUInt16();
			byte[] body = reader.ReadBytes(length);
			QqAccount account = GetAccount();
			byte[] key = account.GetLink().StoredBlob();
			body = Crypter.W295urdiRlI(body, 0, length, key);
			// If decryption returns null, the notice type keeps its earlier value, and the anchor
			// check below still uses it.
			if (body != null)
			{
				SeekableBinaryWriter bodyReader = new SeekableBinaryWriter(body);
				try
				{
					bodyReader.ReadByte18();
					SetNotifyType((QQRobot.Packets.QTalk.In.QTSysNotifyType)(int)bodyReader.ReadUInt32());
				}
				finally
				{
					if (bodyReader != null)
					{
						((System.IDisposable)bodyReader).Dispose();
					}
				}
			}
			if (GetNotifyType() != QQRobot.Packets.QTalk.In.QTSysNotifyType.ChangAnchor)
			{
				return;
			}
			// The sender id sits at a fixed place, 9 bytes before the end of the outer packet, so
			// it is read from there rather than from the decrypted body.
			reader.Position = reader.Length - 9;
			SetSourceId(reader.ReadUInt32());
		}
	}
}
