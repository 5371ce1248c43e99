using System;
using System.Text;
using QQRobot.Packets.QTalk.Out;
namespace RoomPackets3
{
    internal class RoomJoinPacket : RoomProtocol4.RoomJoinSender
    {
        private JionType _joinType;
        private uint _senderId;
        private uint _roomId;
        private uint _targetId;
        private uint _groupId;
        private bool _flagged;
        private MemberVIPType _vipType;
        private uint _operatorId;
        private string _encodedText;
        private uint _limitSeconds;

        public RoomJoinPacket(BinaryStreams.SeekableBinaryWriter stream, int socketSerialId, Runtime.Sessions.SessionManager packetProcessor, bool isAck)
            : base(stream, socketSerialId, packetProcessor, isAck)
        {
            // Runs after the base constructor on every construction.
            EnsureInitialized();
        }

        public override string ToString2()
        {
            return Resources3.StringTable.GetString(100958);
        }

        public JionType GetJoinType()
        {
            return this._joinType;
        }

        public void SetJoinType(JionType value)
        {
            this._joinType = value;
        }

        public uint GetSenderId()
        {
            return this._senderId;
        }

        public void SetSenderId(uint value)
        {
            this._senderId = value;
        }

        public uint RoomID
        {
            get
            {
                return this._roomId;
            }
            set
            {
                this._roomId = value;
            }
        }

        public uint GetTargetId()
        {
            return this._targetId;
        }

        public void SetTargetId(uint value)
        {
            this._targetId = value;
        }

        public uint GetGroupId()
        {
            return this._groupId;
        }

        public void SetGroupId(uint value)
        {
            this._groupId = value;
        }

        public bool GetFlagged()
        {
            return this._flagged;
        }

        public void SetFlagged(bool value)
        {
            this._flagged = value;
        }

        public MemberVIPType GetVipType()
        {
            return this._vipType;
        }

        public void SetVipType(MemberVIPType value)
        {
            this._vipType = value;
        }

        public uint GetOperatorId()
        {
            return this._operatorId;
        }

        public void SetOperatorId(uint value)
        {
            this._operatorId = value;
        }

        public string GetEncodedText()
        {
            return this._encodedText;
        }

        public void SetEncodedText(string value)
        {
            this._encodedText = value;
        }

        public uint GetLimitSeconds()
        {
            return this._limitSeconds;
        }

        public void SetLimitSeconds(uint value)
        {
            this._limitSeconds = value;
        }

        /// <summary>
        /// Writes the type byte first, then a layout chosen by the join type. Types not handled
        /// below send only that byte.
        /// </summary>
        protected override void WritePayload(BinaryStreams.SeekableBinaryWriter stream)
        {
            byte[] msgBytes = null;

            // The type byte always comes first, before any branch, so every layout starts with it.
            WriteByte23(stream, (byte)this.GetJoinType());
            JionType joinType = this.GetJoinType();

            // Jion_01 is handled before the switch. The flag picks between RoomID and GroupId, and
            // each is followed by its own fixed hex-encoded trailer from the string table.
            if (joinType == JionType.Jion_01)
            {
                if (!this.GetFlagged())
                {
                    WriteUInt327(stream, this.RoomID);
                    WriteBytes24(stream, EncodeToBytes(Resources3.StringTable.GetString(101184)));
                    return;
                }
                WriteUInt327(stream, this.GetGroupId());
                WriteBytes24(stream, EncodeToBytes(Resources3.StringTable.GetString(101050)));
                return;
            }

            switch (joinType)
            {
                case JionType.SetMemberVip:
                    WriteUInt327(stream, this.RoomID);
                    WriteByte23(stream, (byte)this.GetVipType());
                    WriteUInt327(stream, this.GetOperatorId());
                    // Null or empty text writes the two prefix bytes 1 and 1 and no text bytes.
                    if (IsEmptyString(this.GetEncodedText()))
                    {
                        WriteByte23(stream, 1);
                        WriteByte23(stream, 1);
                        return;
                    }
                    // Both prefixes are cast to byte, so they are taken modulo 256. A 5-byte UTF-8
                    // text writes 6, 5 and then the 5 bytes. A 255-byte text writes 0, 255.
                    msgBytes = (byte[])ToByteArray(this.GetEncodedText());
                    WriteByte23(stream, (byte)(msgBytes.Length + 1));
                    WriteByte23(stream, (byte)msgBytes.Length);
                    WriteBytes24(stream, msgBytes);
                    return;
                // Writes the room id followed by a single zero byte.
                case JionType.Jion_07:
                    WriteUInt327(stream, this.RoomID);
                    WriteByte23(stream, 0);
                    return;
                case JionType.Jion_08:
                    // The limit in seconds comes before the room id here, unlike every other
                    // layout.
                    WriteUInt327(stream, this.GetLimitSeconds());
                    WriteUInt327(stream, this.RoomID);
                    WriteByte23(stream, 1);
                    WriteByte23(stream, 0);
                    return;
                case JionType.GetRoomID:
                    // The sender id is sent as decimal UTF-8 text behind a one-byte length and
                    // ends with a zero byte. For example, 12345 writes 5, the five digit bytes,
                    // then 0. A uint has at most 10 digits, so the length always fits in a byte.
                    uint senderId = this.GetSenderId();
                    byte[] idBytes = (byte[])ToByteArray(senderId.ToString());
                    WriteByte23(stream, (byte)idBytes.Length);
                    WriteBytes24(stream, idBytes);
                    WriteByte23(stream, 0);
                    return;
                case JionType.GetRoomInfo:
                    // Zero Int32 fields go before the target id and after the room id, and a fixed
                    // hex-encoded trailer ends the packet.
                    WriteInt32(stream, 0);
                    WriteUInt327(stream, this.GetTargetId());
                    WriteUInt327(stream, this.RoomID);
                    WriteInt32(stream, 0);
                    WriteBytes24(stream, EncodeToBytes(Resources3.StringTable.GetString(101000)));
                    return;
            }
        }

        /// <summary>
        /// Runs the start-up routine.
        /// </summary>
        internal static void EnsureInitialized()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        /// <summary>
        /// Writes a single byte.
        /// </summary>
        /// <param name="f1">A parameter whose type is BinaryStreams.SeekableBinaryWriter</param>
        /// <param name="f2">A parameter whose type is byte</param>        
        internal static void WriteByte23(object f1, byte f2)
        {
            ((BinaryStreams.SeekableBinaryWriter)f1).WriteByte27(f2);
        }

        /// <summary>
        /// Writes an unsigned 32-bit value.
        /// </summary>
        /// <param name="f1">A parameter whose type is BinaryStreams.SeekableBinaryWriter</param>
        /// <param name="f2">A parameter whose type is uint</param>        
        internal static void WriteUInt327(object f1, uint f2)
        {
            ((BinaryStreams.SeekableBinaryWriter)f1).WriteUInt32(f2);
        }

        /// <summary>
        /// Checks a string for null or empty.
        /// </summary>
        /// <param name="f1">A parameter whose type is System.String</param>
        /// <returns>A return value whose type is bool</returns>        
        internal static bool IsEmptyString(object f1)
        {
            return System.String.IsNullOrEmpty((string)f1);
        }

        /// <summary>
        /// Converts a string to its UTF-8 bytes.
        /// </summary>
        /// <param name="f1">A parameter whose type is System.String</param>
        /// <returns>A return value whose type is byte[]</returns>        
        internal static object ToByteArray(object f1)
        {
            return DataCodec.BinaryHelpers.Utf8GetBytes((string)f1);
        }

        /// <summary>
        /// Writes a byte array.
        /// </summary>
        /// <param name="f1">A parameter whose type is BinaryStreams.SeekableBinaryWriter</param>
        /// <param name="f2">A parameter whose type is byte[]</param>        
        internal static void WriteBytes24(object f1, object f2)
        {
            ((BinaryStreams.SeekableBinaryWriter)f1).WriteBytes((byte[])f2);
        }

        /// <summary>
        /// Writes a signed 32-bit value.
        /// </summary>
        /// <param name="f1">A parameter whose type is BinaryStreams.SeekableBinaryWriter</param>
        /// <param name="f2">A parameter whose type is int</param>        
        internal static void WriteInt32(object f1, int f2)
        {
            ((BinaryStreams.SeekableBinaryWriter)f1).WriteInt32(f2);
        }

        /// <summary>
        /// Parses a hex string into bytes.
        /// </summary>
        /// <param name="f1">A parameter whose type is System.String</param>
        /// <returns>A return value whose type is byte[]</returns>        
        internal static object EncodeToBytes(object f1)
        {
            // The argument is parsed as hex text, so string-table entries passed here must be hex
            // strings.
            return DataCodec.BinaryHelpers.ParseHexString((string)f1);
        }
    }
}
