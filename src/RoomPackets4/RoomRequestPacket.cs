using App.Network;
using App.Sso;
using BinaryStreams;
using Client.Messaging;
using DataCodec;
using QQRobot;
using QQRobot.Packets.QTalk.Out;
using Resources3;
using RoomProtocol3;
using Runtime.Sessions;

namespace RoomPackets4
{
    internal class RoomRequestPacket : RoomPacketBase
    {
        private QTRoomRequestType requestType;

        private uint roomId;

        private bool isLocked;

        public RoomRequestPacket(SessionManager session)
            : base((QQCommand)385, true, session)
        {
        }

        public RoomRequestPacket(SeekableBinaryWriter writer, int length, SessionManager session, bool flag)
            : base(writer, length, session, flag)
        {
        }

        public override string ToString2()
        {
            return StringTable.GetString(99282);
        }

        public QTRoomRequestType GetRequestType()
        {
            return requestType;
        }

        public void SetRequestType(QTRoomRequestType value)
        {
            requestType = value;
        }

        public uint GetRoomId()
        {
            return roomId;
        }

        public void SetRoomId(uint value)
        {
            roomId = value;
        }

        public bool GetIsLocked()
        {
            return isLocked;
        }

        public void SetIsLocked(bool value)
        {
            isLocked = value;
        }

        protected override void WriteBody(SeekableBinaryWriter writer)
        {
            SessionManager session = Session;
            // The type byte always leads; types other than the two handled below send that byte
            // alone.
            writer.WriteByte27((byte)GetRequestType());
            QTRoomRequestType type = GetRequestType();
            switch (type)
            {
                case QTRoomRequestType.GetRoomSessionKey:
                    WriteSessionKeyRequest(writer, session);
                    break;
                // Logout carries the room id, seven zero bytes, the session checksum and a closing
                // zero byte.
                case QTRoomRequestType.Logout:
                    writer.WriteUInt32(GetRoomId());
                    writer.WriteByte27(0);
                    writer.WriteInt32(0);
                    writer.WriteUInt16(0);
                    writer.WriteBytes(session.GetChecksum());
                    writer.WriteByte27(0);
                    break;
            }
        }

        /// <summary>
        /// Layout: room id, byte 2, length-prefixed key, priority, four zero bytes, length-prefixed
        /// nick, byte 69, length-prefixed body, then a three-word block.
        /// </summary>
        private void WriteSessionKeyRequest(SeekableBinaryWriter writer, SessionManager session)
        {
            SsoKeyProvider keys = session.GetSession().GetLink();
            RoomJoiner joiner = (RoomJoiner)session.GetStore();

            writer.WriteUInt32(GetRoomId());
            writer.WriteByte27(2);
            byte[] key = keys.GetRoomKey();
            // Length prefixes here are one byte; the cast keeps the low 8 bits, so a 300-byte
            // value would be announced as 44.
            writer.WriteByte27((byte)key.Length);
            writer.WriteBytes(keys.GetRoomKey());
            writer.WriteByte27(joiner.GetPriority());
            writer.WriteUInt16(0);
            writer.WriteUInt16(0);

            // The nick limit counts UTF-8 bytes, not characters.
            byte[] nick = BinaryHelpers.Utf8GetBytes(joiner.Nick);
            writer.WriteByte27((byte)nick.Length);
            writer.WriteBytes(nick);
            writer.WriteByte27(69);

            byte[] body = session.GetBody();
            writer.WriteByte27((byte)body.Length);
            writer.WriteBytes(session.GetBody());

            // The three words that follow depend on whether the joiner's sequence is above zero.
            if (joiner.GetSequence() > 0)
            {
                writer.WriteInt32(536023504);
                writer.WriteInt32(277);
                writer.WriteInt32(1001);
            }
            else
            {
                writer.WriteInt32(0);
                writer.WriteInt32(139);
                writer.WriteInt32(0);
            }

            writer.WriteBytes(keys.GetRoomToken());
            writer.WriteUInt16(266);
            writer.WriteUInt16(4);
            // All four bytes are 0xFF.
            writer.WriteUInt32(uint.MaxValue);
            writer.WriteInt32(0);
            writer.WriteInt32(0);
            writer.WriteInt32(0);
        }
    }
}
