namespace RYq1pibsiqrkeFRqRCD
{
    internal class LoginPacketHandler : PacketCodec4.ProtocolPacket
    {
        private QQRobot.ReplyCode responseCode;

        public LoginPacketHandler(BinaryStreams.SeekableBinaryWriter stream, int length, Runtime.Sessions.SessionManager session, bool udp)
            : base(stream, length, session, udp)
        {
        }

        public QQRobot.ReplyCode GetResponseCode()
        {
            return responseCode;
        }
        public void SetResponseCode(QQRobot.ReplyCode code)
        {
            responseCode = code;
        }
        public override string CommandName()
        {
            return Resources3.StringTable.GetString(98214);
        }
        protected override void HandleReply(BinaryStreams.SeekableBinaryWriter stream)
        {
            byte status = ReadByte7(stream);
            // The code is kept even when status is not 1, so callers can still inspect a failed
            // login.
            SetResponseCode((QQRobot.ReplyCode)ReadByte7(stream));
            if (status == 1)
            {
                if (GetResponseCode() != QQRobot.ReplyCode.LOGIN_REDIRECT)
                {
                    return;
                }
                int length = ReadByte7(stream);
                // Only a length byte of 16 stores the key; any other length leaves the key bytes
                // unread and the stored key unchanged.
                if (length == 16)
                {
                    // Session manager, then its current session's account, then that account's
                    // link, which receives the key.
                    WriteBytes(ReadHeader(ReadBody(Session)), ReadFieldAt(stream, length));
                }
            }
        }

        internal static  byte ReadByte7(object stream)
        {
            return ((BinaryStreams.SeekableBinaryWriter)stream).ReadByte18();
        }

        internal static  object ReadBody(object sessionManager)
        {
            return ((Runtime.Sessions.SessionManager)sessionManager).GetSession();
        }

        internal static  object ReadHeader(object account)
        {
            return ((Client.Messaging.QqAccount)account).GetLink();
        }

        internal static  object ReadFieldAt(object stream, int count)
        {
            return ((BinaryStreams.SeekableBinaryWriter)stream).ReadBytes(count);
        }

        internal static  void WriteBytes(object keyProvider, object data)
        {
            ((App.Sso.SsoKeyProvider)keyProvider).SetStoredBlob((byte[])data);
        }
    }
}
