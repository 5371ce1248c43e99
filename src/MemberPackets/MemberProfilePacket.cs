using System.Text;
using QQRobot;
using QQRobot.Packets.QTalk.In;

namespace MemberPackets
{
    class MemberProfilePacket:PacketCodec4.ProtocolPacket
    {
        private byte kind;
        public byte GetKind()
        {
            return this.kind;
        }
        public void SetKind(byte a)
        {
            this.kind = a;
        }
        private byte level;
        public byte GetLevel()
        {
            return this.level;
        }
        public void SetLevel(byte a)
        {
            this.level = a;
        }
        private ushort slot;
        public ushort GetSlot()
        {
            return this.slot;
        }
        public void SetSlot(ushort a)
        {
            this.slot = a;
        }
        public override string CommandName() => Resources3.StringTable.GetString(97938);
        private uint userId;
        public uint GetUserId()
        {
            return this.userId;
        }
        private void SetUserId(uint a)
        {
            this.userId = a;
        }
        private uint permissions;
        public uint GetPermissions()
        {
            return this.permissions;
        }
        private void SetPermissions(uint a)
        {
            this.permissions = a;
        }
        private byte[] avatar;
        public byte[] GetAvatar()
        {
            return this.avatar;
        }
        private void SetAvatar(byte[] a)
        {
            this.avatar = a;
        }
        private uint score;
        public uint GetScore()
        {
            return this.score;
        }
        public void SetScore(uint a)
        {
            this.score = a;
        }
        private uint joinTime;
        public uint GetJoinTime()
        {
            return this.joinTime;
        }
        public void SetJoinTime(uint a)
        {
            this.joinTime = a;
        }
        private MemberType role;
        public MemberType GetRole()
        {
            return this.role;
        }
        private void SetRole(MemberType a)
        {
            this.role = a;
        }
        private byte status;
        public byte GetStatus()
        {
            return this.status;
        }
        private void SetStatus(byte a)
        {
            this.status = a;
        }
        private string nick;
        public string Nick
        {
            get
            {
                return this.nick;
            }
            private set
            {
                this.nick = value;
            }
        }
        /// <summary>
        /// Reads a subtype byte, then only that subtype's fields in fixed wire order. An unlisted
        /// subtype reads nothing further and leaves every field at its default. Fields a subtype
        /// doesn't carry also stay at their defaults.
        /// </summary>
        protected override void ReadBody(BinaryStreams.SeekableBinaryWriter reader)
        {
            SetKind(reader.ReadByte18());
            byte kindValue = GetKind();
            switch (kindValue)
            {
                case 2:
                    SetUserId(reader.ReadUInt32());
                    break;
                case 3:
                    SetUserId(reader.ReadUInt32());
                    SetScore(reader.ReadUInt32());
                    // These three values are read only to advance the stream to the slot. Dropping
                    // any of them shifts every later field.
                    reader.ReadUInt32();
                    reader.ReadUInt32();
                    reader.ReadByte18();
                    SetSlot(reader.ReadUInt16());
                    break;
                case 8:
                    SetUserId(reader.ReadUInt32());
                    SetJoinTime(reader.ReadUInt32());
                    reader.ReadByte18();
                    reader.ReadUInt32();
                    SetStatus(reader.ReadByte18());
                    SetScore(reader.ReadUInt32());
                    SetRole((MemberType)reader.ReadByte18());
                    break;
                case 24:
                    SetUserId(reader.ReadUInt32());
                    SetScore(reader.ReadUInt32());
                    break;
                case 26:
                    // In this subtype the user id comes after the score, unlike the other
                    // subtypes, so these reads must not be reordered.
                    SetJoinTime(reader.ReadUInt32());
                    reader.ReadByte18();
                    reader.ReadUInt32();
                    reader.ReadByte18();
                    SetScore(reader.ReadUInt32());
                    SetUserId(reader.ReadUInt32());
                    reader.ReadUInt16();
                    // The length is a 16-bit value, so it is 0 to 65535 bytes. When it is zero no
                    // bytes follow and Nick is left unset.
                    int nickLength = reader.ReadUInt16();
                    if (nickLength > 0)
                    {
                        Nick = DataCodec.BinaryHelpers.DecodeUtf8(reader.ReadBytes(nickLength));
                    }
                    break;
                case 43:
                    SetPermissions(reader.ReadUInt32());
                    SetJoinTime(reader.ReadUInt32());
                    reader.ReadByte18();
                    reader.ReadUInt32();
                    SetUserId(reader.ReadUInt32());
                    reader.ReadUInt32();
                    // The avatar length is a single byte, so an avatar is at most 255 bytes.
                    int avatarLength = reader.ReadByte18();
                    SetAvatar(reader.ReadBytes(avatarLength));
                    reader.ReadUInt16();
                    reader.ReadUInt16();
                    SetLevel(reader.ReadByte18());
                    // Eleven bytes lie between the level and the score. They are skipped as one
                    // block.
                    reader.ReadBytes(11);
                    SetScore(reader.ReadUInt32());
                    break;
            }
        }
    }
}
