using App.Sso;
using BinaryStreams;
using Client.Messaging;
using DataCodec;
using QQRobot.Packets.QTalk.Out;
using Runtime.Sessions;

namespace RoomKeys
{
    /// <summary>
    /// Builds the Cmd_GetRoomKey request body. The first byte is always the request type, and the
    /// rest of the layout depends on that type.
    /// </summary>
    class GetRoomKeyPacket : RoomProtocol4.RoomJoinSender
    {
        /// <summary>
        /// These fixed byte blocks are parsed once, when the type is first used. All instances
        /// share them and write them unchanged.
        /// </summary>
        private static readonly byte[] RoomInfoBytes = BinaryHelpers.ParseHexString(Resources3.StringTable.GetString(100552));

        private static readonly byte[] NoTokenBytes = BinaryHelpers.ParseHexString(Resources3.StringTable.GetString(100602));

        private static readonly byte[] RoomInfoTrailerBytes = BinaryHelpers.ParseHexString(Resources3.StringTable.GetString(100706));

        private static readonly byte[] ServerIpBytes = BinaryHelpers.ParseHexString(Resources3.StringTable.GetString(100756));

        private static readonly byte[] TokenTrailerBytes = BinaryHelpers.ParseHexString(Resources3.StringTable.GetString(100814));

        private uint roomId;

        private uint channelId;

        private GetRoomKeyType requestType;

        private byte[] token;

        private uint subRoomId;

        private byte status;
        // Methods
        public GetRoomKeyPacket(SeekableBinaryWriter a, int b, SessionManager c, bool e)
            : base(a, b, c, e)
        {
        }

        public override string ToString2()
        {
            return "Cmd_GetRoomKey";
        }

        protected override void WriteBody(SeekableBinaryWriter a)
        {
            // The enum is cast to a byte, so every request type's value must fit in one byte.
            a.WriteByte27((byte)this.GetRequestType());
            GetRoomKeyType type = this.GetRequestType();

            // Types numbered above 16 are handled here. Any of them other than the two IP requests
            // sends only the type byte.
            if ((int)type > 16)
            {
                if (type == GetRoomKeyType.GetRoomServerIP)
                {
                    a.WriteUInt32(this.RoomID);
                    a.WriteBytes(ServerIpBytes);
                }
                else if (type == GetRoomKeyType.GetRoomVideoIP)
                {
                    a.WriteUInt16(544);
                    a.WriteUInt16(10);
                    a.WriteUInt32(this.RoomID);
                    a.WriteByte27(0);
                    a.WriteUInt32(this.GetChannelId());
                    a.WriteUInt16(33);
                    a.WriteUInt16(12);
                    // Three zero Int32 values, 12 bytes in total.
                    for (int i = 0; i < 3; i++)
                    {
                        a.WriteInt32(0);
                    }
                    a.WriteByte27(0);
                }
                return;
            }

            // A type of 16 or below that matches none of the branches below also sends only the
            // type byte.
            if (type == GetRoomKeyType.GetSubRoomTooken)
            {
                // With no token, the marker byte is 3 and a fixed block follows. With a token, the
                // marker is 2 and the token is length-prefixed.
                if (this.GetToken() == null)
                {
                    a.WriteByte27(0);
                    a.WriteByte27(3);
                    a.WriteUInt32(this.RoomID);
                    a.WriteBytes(NoTokenBytes);
                    return;
                }
                a.WriteByte27(0);
                a.WriteByte27(2);
                a.WriteUInt32(this.RoomID);
                // The length prefix is a single byte, so the token must be at most 255 bytes long
                // for the prefix to match.
                a.WriteByte27((byte)this.GetToken().Length);
                a.WriteBytes(this.GetToken());
                a.WriteBytes(TokenTrailerBytes);
                return;
            }

            if (type == GetRoomKeyType.GetRoomInfo)
            {
                a.WriteUInt16(1);
                a.WriteUInt32(this.RoomID);
                a.WriteBytes(RoomInfoBytes);
                a.WriteUInt32(this.GetSubRoomId());
                // The session must be a QqAccount, otherwise this cast throws.
                QqAccount account = (QqAccount)((SessionManager)this.Session).GetSession();
                SsoKeyProvider link = account.GetLink();
                a.WriteBytes(link.GetRoomToken());
                a.WriteByte27(0);
                // A nonzero sub-room id selects the fixed constant. Zero writes 0.
                if (this.GetSubRoomId() > 0)
                {
                    a.WriteInt32(536023504);
                }
                else
                {
                    a.WriteInt32(0);
                }
                a.WriteBytes(RoomInfoTrailerBytes);
                a.WriteByte27(0);
            }
        }

        public uint RoomID
        {
            get
            {
                return this.roomId;
            }
            set
            {
                this.roomId = value;
            }
        }

        public uint GetChannelId()
        {
            return this.channelId;
        }

        public void SetChannelId(uint a)
        {
            this.channelId = a;
        }

        public GetRoomKeyType GetRequestType()
        {
            return this.requestType;
        }

        public void SetRequestType(GetRoomKeyType a)
        {
            this.requestType = a;
        }

        public byte[] GetToken()
        {
            return this.token;
        }

        public void SetToken(byte[] a)
        {
            this.token = a;
        }

        public uint GetSubRoomId()
        {
            return this.subRoomId;
        }

        public void SetSubRoomId(uint a)
        {
            this.subRoomId = a;
        }

        public byte GetStatus()
        {
            return this.status;
        }

        public void SetStatus(byte a)
        {
            this.status = a;
        }
    }
}
