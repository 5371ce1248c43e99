using System;
using System.Collections.Generic;
using System.Text;
using BinaryStreams;
using Client.Messaging;
using DataCodec;
using QQRobot;
using RoomProtocol3;
using Runtime.Sessions;

namespace Protocol.Packets

{
    class RoomMessage : RoomPacketBase
    {
        private static byte[] FallbackHeader;
        private static byte[] MemberListHeader;

        private static byte[] ExtensionHeader;

        private static byte[] ExtensionBodyHeader;

        /// <summary>
        /// Indices 0 to 8 in the order the member list writes them. Index 9 is written separately
        /// after them.
        /// </summary>
        private static readonly int[] FieldOrder = { 2, 8, 7, 6, 5, 4, 3, 1, 0 };

        bool isActive = false;

        byte kind;
        public bool GetIsActive()
        {
            return isActive;
        }
        public void SetIsActive(bool b)
        {
            isActive = b;
        }

        public byte GetKind()
        {
            return kind;
        }

        public void SetKind(byte c)
        {
            kind = c;
        }

        /// <summary>
        /// The four headers are decoded once per type, before any message is serialized.
        /// </summary>
        static RoomMessage()
        {
            FallbackHeader = BinaryHelpers.ParseHexString(Resources3.StringTable.GetString(98718));
            MemberListHeader = BinaryHelpers.ParseHexString(Resources3.StringTable.GetString(98800));
            ExtensionHeader = BinaryHelpers.ParseHexString(Resources3.StringTable.GetString(98880));
            ExtensionBodyHeader = BinaryHelpers.ParseHexString(Resources3.StringTable.GetString(98918));
        }

        public RoomMessage(SessionManager session, QQCommand command) : base(command, false, session)
        {
        }
        public RoomMessage(SeekableBinaryWriter writer, int length, SessionManager session, bool ee) : base(writer, length, session, ee)
        {
        }

        public override string ToString2()
        {
            return Resources3.StringTable.GetString(98676);
        }

        #region negative
        private uint senderId;
        public uint GetSenderId()
        {
            return senderId;
        }
        public void SetSenderId(uint arg)
        {
            senderId = arg;
        }
        #endregion

        #region positive
        private uint roomID;
        /// <summary>
        /// 房间号码
        /// </summary>
        public uint RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }
        private byte[] payload;
        public byte[] GetPayload()
        {
            return payload;
        }
        public void SetPayload(byte[] arg)
        {
            payload = arg;
        }

        private uint sequenceNumber;
        public uint GetSequenceNumber()
        {
            return sequenceNumber;
        }
        public void SetSequenceNumber(uint arg)
        {
            sequenceNumber = arg;
        }

        private List<uint> fieldValues;
        public List<uint> GetFieldValues()
        {
            return fieldValues;
        }
        public void SetFieldValues(List<uint> arg)
        {
            fieldValues = arg;
        }
        #endregion

        /// <summary>
        /// The argument must be a QqAccount, or the cast throws InvalidCastException.
        /// </summary>
        internal static uint ReadUInt(object account)
        {
            return ((QqAccount)account).GetUin();
        }

        protected override void Serialize(SeekableBinaryWriter a)
        {
            // The kind byte is written for every kind. A kind without a case below writes nothing
            // else.
            byte currentKind = GetKind();
            a.WriteByte27(currentKind);
            switch (currentKind)
            {
                case 3:
                    a.WriteUInt32(GetSenderId());
                    a.WriteByte27(9);
                    // The length prefix is a single byte, so the payload must be at most 255
                    // bytes.
                    a.WriteByte27((byte)GetPayload().Length);
                    a.WriteBytes(GetPayload());
                    a.WriteInt32(0);
                    a.WriteByte27(0);
                    a.WriteByte27(0);
                    a.WriteUInt32(ReadUInt(GetAccount()));
                    a.WriteByte27(0);
                    break;
                case 10:
                    a.WriteUInt32(ReadUInt(GetAccount()));
                    List<uint> values = GetFieldValues();
                    // The member list needs at least ten values, so nine or fewer, or null, takes
                    // the fallback header followed by the sender id. Entries after index 9 are
                    // never written.
                    if (values == null || values.Count <= 9)
                    {
                        a.WriteBytes(FallbackHeader);
                        a.WriteUInt32(GetSenderId());
                    }
                    else
                    {
                        a.WriteBytes(MemberListHeader);
                        // Each listed value is followed by six zero bytes, so the nine entries
                        // take 90 bytes. Index 9 is written last, outside this loop.
                        foreach (int index in FieldOrder)
                        {
                            a.WriteUInt32(values[index]);
                            a.WriteInt32(0);
                            a.WriteUInt16(0);
                        }
                        a.WriteUInt32(values[9]);
                    }
                    a.WriteInt32(0);
                    a.WriteByte27(0);
                    break;
                case 11:
                    a.WriteUInt32(ReadUInt(GetAccount()));
                    a.WriteUInt32(RoomID);
                    a.WriteByte27(0);
                    break;
                case 18:
                    a.WriteUInt32(ReadUInt(GetAccount()));
                    a.WriteUInt32(GetSenderId());
                    a.WriteBytes(ExtensionHeader);
                    using (SeekableBinaryWriter outer = new SeekableBinaryWriter())
                    {
                        outer.WriteByte27(8);
                        outer.WriteBytes(BinaryHelpers.EncodeVariableLength(ReadUInt(GetAccount())));
                        outer.WriteByte27(16);
                        outer.WriteBytes(BinaryHelpers.EncodeVariableLength(GetSenderId()));
                        outer.WriteByte27(24);
                        using (SeekableBinaryWriter inner = new SeekableBinaryWriter())
                        {
                            inner.WriteBytes(ExtensionBodyHeader);
                            // The millisecond value is divided down to whole seconds, so 1500 ms
                            // gives 1.
                            uint seconds = (uint)(BinaryHelpers.ToUnixMilliseconds(DateTime.Now) / 1000L);
                            inner.WriteBytes(BinaryHelpers.EncodeVariableLength(seconds));
                            inner.WriteByte27(64);
                            inner.WriteBytes(BinaryHelpers.EncodeVariableLength(GetSequenceNumber()));
                            inner.WriteByte27(48);
                            inner.WriteBytes(BinaryHelpers.EncodeVariableLength(RoomID));
                            // The two-byte length prefix must be taken after every inner write,
                            // because it counts the bytes written so far. The inner block must
                            // stay under 65536 bytes.
                            outer.WriteUInt16((ushort)inner.Length);
                            outer.WriteBytes(inner.ReadAllBytes());
                        }
                        // This wraps the outer block the same way, and it runs only after the
                        // inner block has been appended to it.
                        a.WriteUInt16((ushort)outer.Length);
                        a.WriteBytes(outer.ReadAllBytes());
                    }
                    a.WriteByte27(0);
                    break;
            }
        }
    }
}
