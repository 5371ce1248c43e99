namespace PacketCodec3
{
    using System;

    internal abstract class PacketEncoderBase : Packets.Core.PacketBase
    {
        protected PacketEncoderBase()
        {
        }

        protected PacketEncoderBase(QQRobot.QQCommand a, Runtime.Sessions.SessionManager b) : base(a, b)
        {
        }

        protected PacketEncoderBase(BinaryStreams.SeekableBinaryWriter a, int b, Runtime.Sessions.SessionManager c, bool e) : base(a, b, c, e)
        {
        }

        /// <summary>
        /// Fields are consumed in the same order WriteBody emits them, so both methods must change
        /// together.
        /// </summary>
        protected override void WriteFrame(BinaryStreams.SeekableBinaryWriter a)
        {
            // The leading field is present only when this check is false. It is read and
            // discarded.
            if (!IsUdp())
            {
                a.ReadChar();
            }
            this.Header = a.ReadByte18();
            SetVersion(a.ReadChar());
            SetCommand((QQRobot.QQCommand) a.ReadUInt16());
            SetSequence(a.ReadChar());
            // The account is looked up from the current session each time a frame is read, not
            // taken from the frame.
            SetUin(GetSequence(GetSource(Session)));
        }

        protected override void WriteBody(BinaryStreams.SeekableBinaryWriter a)
        {
            if (!IsUdp())
            {
                // A zero placeholder goes in where the leading field belongs, so the reader's
                // offsets stay aligned.
                a.WriteUInt16(0);
            }
            a.WriteByte27(this.Header);
            a.WriteChar(GetVersion());
            a.WriteUInt16((ushort) GetCommand());
            a.WriteChar(GetSequence());
        }

        protected override void ReadHeader(BinaryStreams.SeekableBinaryWriter a)
        {
            a.ReadByte18();
        }

        protected override void Reset(BinaryStreams.SeekableBinaryWriter a)
        {
        }

        protected override void WriteVersion(BinaryStreams.SeekableBinaryWriter a)
        {
            a.WriteByte27(3);
        }

        public override string DescribeCommand() => 
            (Resources3.StringTable.GetString(97482) + GetCommand().ToString(Resources3.StringTable.GetString(97542)));

        protected override byte[] Transform(byte[] a, int b, int c)
        {
            byte[] sourceArray = null;
            // The command picks the key order. A result counts as usable only when it is non-null
            // and meets the length check, and otherwise the next key is tried. The last key's
            // result is returned unchecked, so it may be null or short.
            switch (GetCommand())
            {
                case QQRobot.QQCommand.LoginPreGetInfo:
                case QQRobot.QQCommand.LoginGetInfoTM:
                case QQRobot.QQCommand.LoginGetInfo:
                case QQRobot.QQCommand.Login00A4:
                    sourceArray = this.Decrypt(a, b, c, GetKeyC(this.CurrentKeys()));
                    // For the login info commands, fewer than 3 bytes is treated as a failed
                    // decryption, so key D and then key A are tried.
                    if ((sourceArray != null) && (sourceArray.Length >= 3))
                    {
                        return sourceArray;
                    }
                    sourceArray = this.Decrypt(a, b, c, GetKeyD(this.CurrentKeys()));
                    if ((sourceArray != null) && (sourceArray.Length >= 3))
                    {
                        return sourceArray;
                    }
                    return this.Decrypt(a, b, c, GetKeyA(this.CurrentKeys()));

                // These two commands carry their payload unencrypted. It is copied out so the
                // caller gets its own array, never a view into the input buffer.
                case QQRobot.QQCommand.Login0800:
                case QQRobot.QQCommand.Logout:
                    sourceArray = new byte[c];
                    CopyBytes(a, b, sourceArray, 0, c);
                    return sourceArray;

                case QQRobot.QQCommand.Touch:
                    return this.Decrypt(a, b, c, GetSessionKey(this.CurrentKeys()));

                case QQRobot.QQCommand.LoginVerify:
                    sourceArray = this.Decrypt(a, b, c, GetKeyB(this.CurrentKeys()));
                    // LoginVerify and the case below need at least 10 bytes before the first key's
                    // result is accepted.
                    if ((sourceArray != null) && (sourceArray.Length >= 10))
                    {
                        return sourceArray;
                    }
                    return this.Decrypt(a, b, c, GetKeyA(this.CurrentKeys()));

                case QQRobot.QQCommand.LoginRequest:
                case QQRobot.QQCommand.Login0104:
                    sourceArray = this.Decrypt(a, b, c, GetSessionKey(this.CurrentKeys()));
                    if ((sourceArray != null) && (sourceArray.Length >= 10))
                    {
                        return sourceArray;
                    }
                    return this.Decrypt(a, b, c, GetKeyA(this.CurrentKeys()));
            }
            // Key E is skipped when absent. Any non-null result from it is accepted without a
            // length check.
            if (GetKeyE(this.CurrentKeys()) != null)
            {
                sourceArray = this.Decrypt(a, b, c, GetKeyE(this.CurrentKeys()));
                if (sourceArray != null)
                {
                    return sourceArray;
                }
            }
            return this.Decrypt(a, b, c, GetKeyF(this.CurrentKeys()));
        }

        /// <summary>
        /// Keys are fetched again on every call, so each fallback attempt sees the account's
        /// current link.
        /// </summary>
        private object CurrentKeys() => 
            GetChannel(GetAccount());

        private byte[] Decrypt(byte[] a, int b, int c, object key) => 
            (byte[]) Cipher(Crypter, a, b, c, key);

        /// <summary>
        /// Always null, so this type never decodes through this path.
        /// </summary>
        protected override byte[] TryDecode(byte[] a, int b, int c) => 
            null;

        /// <summary>
        /// The payload is what remains after the 7 header bytes and one more byte, less 2 when the
        /// leading field is present. For example, b = 20 gives 12, or 10 with the field. Results
        /// below 0 or above 0x1000 give null instead of a read.
        /// </summary>
        protected override byte[] ReadPayload(BinaryStreams.SeekableBinaryWriter a, int b)
        {
            int index = (b - 7) - 1;
            if (!IsUdp())
            {
                index -= 2;
            }
            if ((index >= 0) && (index <= 0x1000))
            {
                return a.ReadBytes(index);
            }
            return null;
        }

        /// <summary>
        /// For example, a = 100 gives 108, or 110 when the 2-byte leading field is present.
        /// </summary>
        protected override int GetPaddedLength(int a) => 
            (8 + a + (IsUdp() ? 0 : 2));

        /// <summary>
        /// Gives 7, or 9 with the leading field. This must agree with ReadPayload and
        /// GetPaddedLength.
        /// </summary>
        protected override int GetHeaderLength() => 
            (7 + (IsUdp() ? 0 : 2));

        protected override int GetPrefixLength() => 
            1;

        public override string ToString() => 
            string.Concat(new object[] { Resources3.StringTable.GetString(97548), GetCommand().ToString(), Resources3.StringTable.GetString(97562), (int) GetSequence() });

        protected override int GetSentinel() => 
            -1;

        public override QQRobot.ProtocolFamily GetFamily() => 
            QQRobot.ProtocolFamily.Basic;

        internal static void Initialize11()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        internal static void SetPacketType(object a, QQRobot.Packets.PacketType b)
        {
            ((ofDpHj0cPOBFALOvxbR.PacketHandler) a).SetPacketType(b);
        }

        internal static object GetClientName(object a) => 
            ((Networking.NetworkProtocol) a).Name;

        internal static void SetClientName(object a, object b)
        {
            ((ofDpHj0cPOBFALOvxbR.PacketHandler) a).SetProtocolName((string) b);
        }

        internal static bool IsReady() => 
            true;

        internal static bool IsDisabled() => 
            false;

        internal static char ReadChar(object a) => 
            ((BinaryStreams.SeekableBinaryWriter) a).ReadChar();

        internal static byte ReadByte(object a) => 
            ((BinaryStreams.SeekableBinaryWriter) a).ReadByte18();

        internal static ushort ReadUInt16(object a) => 
            ((BinaryStreams.SeekableBinaryWriter) a).ReadUInt16();

        internal static object GetSource(object a) => 
            ((Runtime.Sessions.SessionManager) a).GetSession();

        internal static uint GetSequence(object a) => 
            ((Client.Messaging.QqAccount) a).GetUin();

        internal static void WriteUInt16(object a, ushort b)
        {
            ((BinaryStreams.SeekableBinaryWriter) a).WriteUInt16(b);
        }

        internal static void WriteByte(object a, byte b)
        {
            ((BinaryStreams.SeekableBinaryWriter) a).WriteByte27(b);
        }

        internal static void WriteChar(object a, char b)
        {
            ((BinaryStreams.SeekableBinaryWriter) a).WriteChar(b);
        }

        internal static object ConcatStrings(object a, object b) => 
            ((string) a + (string) b);

        internal static void CopyBytes(object a, int b, object c, int e, int g)
        {
            Array.Copy((Array) a, b, (Array) c, e, g);
        }

        internal static object GetChannel(object a) => 
            ((Client.Messaging.QqAccount) a).GetLink();

        internal static object GetSessionKey(object a) => 
            ((App.Sso.SsoKeyProvider) a).GetInitialKey();

        internal static object Cipher(object a, object b, int c, int e, object g) => 
            ((w51TlPraYeKl8V9Nm8K.Cipher) a).W295urdiRlI((byte[]) b, c, e, (byte[]) g);

        internal static object GetKeyA(object a) => 
            ((App.Sso.SsoKeyProvider) a).GetKeyA();

        internal static object GetKeyB(object a) => 
            ((App.Sso.SsoKeyProvider) a).GetKeyB();

        internal static object GetKeyC(object a) => 
            ((App.Sso.SsoKeyProvider) a).GetKeyC();

        internal static object GetKeyD(object a) => 
            ((App.Sso.SsoKeyProvider) a).GetKeyD();

        internal static object GetKeyE(object a) => 
            ((App.Sso.SsoKeyProvider) a).StoredBlob();

        internal static object GetKeyF(object a) => 
            ((App.Sso.SsoKeyProvider) a).GetKeyF();

        internal static object ReadBuffer(object a, int b) => 
            ((BinaryStreams.SeekableBinaryWriter) a).ReadBytes(b);

        internal static object ConcatObjects(object a) => 
            string.Concat((object[]) a);
    }
}
