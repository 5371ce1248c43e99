using System;

namespace JoinRoomNetwork
{
    class JoinRoomPacket : Protocol.Packets2.LoginPacketHandler
    {
        private Boolean _ready = false;

        public Boolean IsReady()
        {
            return _ready;
        }

        public void SetReady(Boolean value)
        {
            _ready = value;

            if (value)
            {
                SendPacket(this, QQRobot.Packets.PacketType.QTHall);

                SendCommand(this, Networking.NetworkProtocol.ProtocolSeven.Name);
            }
            else
            {
                SendPacket(this, QQRobot.Packets.PacketType.QTRoom);                    

                SendCommand(this, Networking.NetworkProtocol.ProtocolNine.Name);
            }
        }

        private QQRobot.Packets.QTalk.Out.JionType _JionType;

        private Boolean _keepAlive;

        public Boolean IsKeepAlive()
        {
            return _keepAlive;
        }

        public void SetKeepAlive(Boolean value)
        {
            _keepAlive = value;
        }

        private Byte[] _payload;

        public Byte[] GetPayload()
        {
            return _payload;
        }

        public void SetPayload(Byte[] value)
        {
            _payload = value;
        }

public override String ToString2() { return Resources3.StringTable.GetString(101392); }

        public QQRobot.Packets.QTalk.Out.JionType JoinType()
        {
            return _JionType;
        }

        /// <summary>
        /// Only keep-alive re-targets to QTRoom with ProtocolTen. Other types keep whatever channel
        /// SetReady last chose, so the call order decides where the packet goes.
        /// </summary>
        public void SetJoinType(QQRobot.Packets.QTalk.Out.JionType value)
        { 
            _JionType = value;
            if(_JionType == QQRobot.Packets.QTalk.Out.JionType.JionRoomKeepAlive)
            {
                SendPacket(this, QQRobot.Packets.PacketType.QTRoom);                    
                SendCommand(this, Networking.NetworkProtocol.ProtocolTen.Name);
            }
        }

        private UInt32 _sessionId;

        public UInt32 GetSessionId()
        {
            return _sessionId;
        }

        public void SetSessionId(UInt32 value)
        {
            _sessionId = value;
        }

        private UInt32 _userId;

        public UInt32 UserId()
        {
            return _userId;
        }

        public void SetUserId(UInt32 value)
        {
            _userId = value;
        }

        protected override void WriteBody(BinaryStreams.SeekableBinaryWriter wire)
        {
            // The join type's numeric value is the first body byte. Only keep-alive appends data
            // after it.
            wire.WriteByte27((Byte)JoinType());
            switch (JoinType())
            {
                case QQRobot.Packets.QTalk.Out.JionType.Jion:
                    break;
                case QQRobot.Packets.QTalk.Out.JionType.JionRoomKeepAlive:
                    // The account number comes first and then the session id, four bytes each.
                    wire.WriteUInt32(ReadUInt32(GetSource(Session)));
                    wire.WriteUInt32(GetSessionId());
                    break;
                default:
                    break;

            }
            // Every branch ends the body with this zero byte.
            wire.WriteByte27( 0);
        }

        protected override void OnPacketWritten(BinaryStreams.SeekableBinaryWriter wire)
        {
            // The key length goes into a single byte, so the prefix can only hold 0 to 255. The
            // prefix and the bytes come from two separate reads, which must return the same
            // contents.
            wire.WriteByte27((Byte)((Byte[])ReadBufferBytes(ReadBuffer(GetAccount()))).Length);
            wire.WriteBytes((Byte[])ReadBufferBytes(ReadBuffer(GetAccount())));
            // A fixed hex string from the string table always follows the key bytes.
            wire.WriteBytes((Byte[])EncodeText(Resources3.StringTable.GetString(102050)));
        }

        internal static void SendPacket(Object a, QQRobot.Packets.PacketType b){((ofDpHj0cPOBFALOvxbR.PacketHandler)a).SetPacketType(b);}
        internal static void SendCommand(Object a, Object b){((ofDpHj0cPOBFALOvxbR.PacketHandler)a).SetProtocolName((String)b);}
        internal static Object GetSource(Object a){return ((Runtime.Sessions.SessionManager)a).GetSession();}
        internal static UInt32 ReadUInt32(Object a){return ((Client.Messaging.QqAccount)a).GetUin();}
        internal static Object ReadBuffer(Object a){return ((Client.Messaging.QqAccount)a).GetLink();}
        internal static Object ReadBufferBytes(Object a){return ((App.Sso.SsoKeyProvider)a).GetJoinKey();}
        internal static Object EncodeText(Object a){return DataCodec.BinaryHelpers.ParseHexString((String)a);}
    }
}
