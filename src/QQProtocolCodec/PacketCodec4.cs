using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using QQRobot;
using QQRobot.Packets;

namespace QQProtocolCodec
{
    /// <summary>
    /// Base codec for one packet family. Each frame is a header, a body, and a trailing byte 3.
    /// Over TCP it also carries a leading 2-byte total length. Login and connection commands pass
    /// as plain copies. Every other command goes through Crypter with the account's session key.
    /// </summary>
    internal abstract class PacketCodec4 : Cryptography.CipherTransform
    {
        // Fields
        private uint expectedUin;
        private bool lengthPrefixed;

        protected PacketCodec4() : base(null, null)
        {
        }

        /// <summary>A packet to send: the command, whether it waits for an answer, and the next sequence number.</summary>
        protected PacketCodec4(QQRobot.QQCommand a, bool b, Runtime.Sessions.SessionManager c) : base(null, c)
        {
            SetCommand(a);
            IsComplete = b;
            SetSequence(ReadCounter());
            InitializeDefaults();
        }

        protected PacketCodec4(BinaryStreams.SeekableBinaryWriter a, int b, Runtime.Sessions.SessionManager c, bool e) : base(a, b, c, e)
        {
            InitializeDefaults();
        }

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeDefaults()
        {
            SetNextPacketType(this, QQRobot.Packets.PacketType.QTSubRoom);
            SetStringValue(this, GetFieldName(Networking.NetworkProtocol.ProtocolEleven));
            SetVersion(QQRobot.QQGlobal.QT_CLIENT_VERSION);
            // New codecs write a 16-bit length before the body unless a subclass turns it off.
            InvokeSetLengthPrefixed(this, true);
            InvokeWriteByte(this, 3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool HasMatchingChecksum()
        {
            // True only when expectedUin equals the account number that WriteHeader sends.
            return (expectedUin == ReadChecksum(GetAccount()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override byte[] ReadPayload(BinaryStreams.SeekableBinaryWriter a, int b)
        {
            // Inverse of GetFrameSize. For example, b = 20 over TCP reads 20 - 1 - 2 = 17 payload
            // bytes.
            int count = b - 1;
            if (!IsUdp())
            {
                count -= 2;
            }
            return (byte[])ReadBlock(a, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int GetFrameSize(int a)
        {
            // One fixed byte plus the payload, plus 2 more over TCP for the length prefix. For
            // example, a payload of 10 gives 11 on UDP and 13 on TCP.
            return ((1 + a) + (IsUdp() ? 0 : 2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SkipHeaderByte(BinaryStreams.SeekableBinaryWriter a)
        {
            // Consumes the single fixed byte counted by GetFixedSize.
            ReadByte(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessContext(BinaryStreams.SeekableBinaryWriter a, bool b)
        {
            try
            {
                SetContextFlag(b);
                // Taken before the header is written, so it marks where the TCP length placeholder
                // starts. InvokePatchLengthField overwrites that spot last.
                int num = GetPosition(a);
                InvokeWriteHeader(this, a);
                byte[] buffer = null;
                // The body goes to its own writer so it can be transformed as one block before
                // being appended to the packet.
                using (BinaryStreams.SeekableBinaryWriter writer = new BinaryStreams.SeekableBinaryWriter())
                {
                    InvokeWriteBody(this, writer);
                    buffer = ((byte[])FinishWrite(writer));
                }
                byte[] j = EncodeOutgoing(buffer, 0, buffer.Length);
                // When set, the transformed body is preceded by its 16-bit length. The ushort cast
                // keeps only the low 16 bits of lengths above 65535.
                if (this.lengthPrefixed)
                {
                    WriteUInt16(a, (ushort)j.Length);
                }
                WriteBytes8(a, j);
                InvokeOnBeforeWrite(this, a);
                // The end byte has to be written before the patch so the patched length includes
                // it.
                InvokeWriteVersion(this, a);
                // Must run last. The length is only known once every byte, including the end byte,
                // is in the stream.
                InvokePatchLengthField(this, a, num);
            }
            catch (Exception exception)
            {
                // The exception is logged through the session's logger, then passed on to the
                // caller. Any partial bytes already written to a stay in it.
                LogException4(GetLogger(Session), exception);
                throw exception;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool LengthPrefixed()
        {
            return this.lengthPrefixed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetLengthPrefixed(bool a)
        {
            this.lengthPrefixed = a;
        }

        /// <summary>
        /// Hook for subclasses to add bytes after the body and before the end byte. It does nothing
        /// by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnBeforeWrite(BinaryStreams.SeekableBinaryWriter a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString2()
        {
            return Resources3.StringTable.GetString(0x17D96);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override byte[] EncodeOutgoing(byte[] a, int b, int c)
        {
            byte[] sourceArray;
            // Commands listed here are copied unchanged. The two lists differ: Logout is plain
            // only when encoding, and Request_0319, 0352, 0362 and 0371 are plain only when
            // decoding.
            switch (GetCommand())
            {
                case QQRobot.QQCommand.LoginRequest:
                case QQRobot.QQCommand.Login0104:
                case QQRobot.QQCommand.Login0800:
                case QQRobot.QQCommand.Logout:
                case QQRobot.QQCommand.Touch:
                case QQRobot.QQCommand.LoginVerify:
                case QQRobot.QQCommand.LoginPreGetInfo:
                case QQRobot.QQCommand.LoginGetInfo:
                case QQRobot.QQCommand.LoginGetInfoTM:
                case QQRobot.QQCommand.Login00A4:
                    // The plain path always returns a fresh array, so the caller's buffer is never
                    // aliased.
                    sourceArray = new byte[c];
                    break;

                default:
                    // The key is looked up from the account on each call, so a changed session key
                    // applies from the next packet.
                    return (byte[])Encrypt(Crypter, a, b, c, GetSessionKey(GetKey(GetAccount())));
            }
            Array.Copy(a, b, sourceArray, 0, c);
            return sourceArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override byte[] DecodeIncoming(byte[] a, int b, int c)
        {
            byte[] sourceArray;
            // Replies to these commands arrive unencrypted, including the four Request_ commands
            // that are sent encrypted.
            switch (GetCommand())
            {
                case QQRobot.QQCommand.LoginRequest:
                case QQRobot.QQCommand.Login00A4:
                case QQRobot.QQCommand.Login0104:
                case QQRobot.QQCommand.Login0800:
                case QQRobot.QQCommand.Touch:
                case QQRobot.QQCommand.LoginVerify:
                case QQRobot.QQCommand.LoginPreGetInfo:
                case QQRobot.QQCommand.LoginGetInfo:
                case QQRobot.QQCommand.LoginGetInfoTM:
                case QQRobot.QQCommand.Request_0319:
                case QQRobot.QQCommand.Request_0352:
                case QQRobot.QQCommand.Request_0362:
                case QQRobot.QQCommand.Request_0371:
                    sourceArray = new byte[c];
                    break;

                default:
                    return (byte[])Decrypt(Crypter, a, b, c, GetSessionKey(GetKey(GetAccount())));
            }
            Array.Copy(a, b, sourceArray, 0, c);
            return sourceArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteHeader(BinaryStreams.SeekableBinaryWriter a)
        {
            // UDP frames carry no length prefix. GetFrameSize, ReadPayload, GetLengthFieldSize and
            // ProcessBlock all follow the same TCP-only rule.
            if (!IsUdp())
            {
                // Placeholder for the total length, filled in by ProcessBlock after the whole
                // packet is written.
                WriteUInt16(a, 0);
            }
            WriteHeaderByte(a, Header);
            WriteChar(a, GetVersion());
            WriteUInt16(a, (ushort) GetCommand());
            WriteChar(a, GetSequence());
            // The account number is sent in every header. HasMatchingChecksum compares expectedUin
            // with this same value.
            WriteUInt32(a, ReadChecksum(GetAccount()));
            WriteUInt16(a, 0);
            // Mode byte taken from the transform. It sits last in the header, directly before the
            // body.
            WriteHeaderByte(a, PeekByte(this));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ProcessBlock(BinaryStreams.SeekableBinaryWriter a, int b)
        {
            if (!IsUdp())
            {
                // Counts from the field's own start to the end, so the value includes its own 2
                // bytes. For example, a field at 0 in a 50-byte stream gets 50.
                int num = GetLength(a) - b;
                PatchUInt16(a, b, (ushort) num);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteVersion(BinaryStreams.SeekableBinaryWriter a)
        {
            // Trailing end byte. It is counted in the TCP length because it is written before the
            // patch.
            WriteHeaderByte(a, 3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ReadHeader(BinaryStreams.SeekableBinaryWriter a)
        {
            if (!IsUdp())
            {
                // The TCP length prefix is read and discarded; framing has already been decided by
                // the caller.
                ReadChar(a);
            }
            // Field order must match WriteHeader: header byte, version, command, sequence.
            Header = ReadByte(a);
            SetVersion(ReadChar(a));
            SetCommand((QQCommand) ReadUInt16(a));
            SetSequence(ReadChar(a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int GetLengthFieldSize()
        {
            // Size of the TCP placeholder written by WriteHeader.
            if (!IsUdp())
            {
                return 2;
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int GetFixedSize()
        {
            // The one fixed byte included in GetFrameSize and ReadPayload.
            return 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Uses the current command twice, by name and in a second format, together with the
            // sequence number and status.
            return (string) ConcatToString(new object[] { Resources3.StringTable.GetString(0x17D0C), GetCommand().ToString(), Resources3.StringTable.GetString(0x17DE8), GetCommand().ToString(Resources3.StringTable.GetString(0x17D06)), Resources3.StringTable.GetString(0x17DF2), (int) GetSequence(), Resources3.StringTable.GetString(0x17E02), GetStatus().ToString() });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int GetUnknownLength()
        {
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override QQRobot.ProtocolFamily GetProtocolFamily()
        {
            return QQRobot.ProtocolFamily.Basic;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeProtocol()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object a)
        {
            return ((BinaryStreams.SeekableBinaryWriter) a).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPosition(object a)
        {
            return ((BinaryStreams.SeekableBinaryWriter) a).Position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNextPacketType(object a, QQRobot.Packets.PacketType b)
        {
            ((ofDpHj0cPOBFALOvxbR.PacketHandler) a).SetPacketType(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFieldName(object a)
        {
            return ((Networking.NetworkProtocol) a).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStringValue(object a, object b)
        {
            ((ofDpHj0cPOBFALOvxbR.PacketHandler) a).SetProtocolName((string) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeSetLengthPrefixed(object a, bool b)
        {
            ((PacketCodec4) a).SetLengthPrefixed(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeWriteByte(object a, byte b)
        {
            ((PacketCodec4) a).SetMode(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ReadChecksum(object a)
        {
            return ((Client.Messaging.QqAccount) a).GetUin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadBlock(object a, int b)
        {
            return ((BinaryStreams.SeekableBinaryWriter) a).ReadBytes(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte ReadByte(object a)
        {
            return ((BinaryStreams.SeekableBinaryWriter) a).ReadByte18();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeWriteHeader(object a, object b)
        {
            ((PacketCodec4) a).WriteHeader((BinaryStreams.SeekableBinaryWriter) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeWriteBody(object a, object b)
        {
            ((PacketCodec4) a).WriteBody((BinaryStreams.SeekableBinaryWriter) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FinishWrite(object a)
        {
            return ((BinaryStreams.SeekableBinaryWriter) a).ReadAllBytes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeWriter(object a)
        {
            ((IDisposable) a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeDecodeIncoming(object a, object b, int c, int e)
        {
            return ((PacketCodec4) a).DecodeIncoming((byte[]) b, c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteUInt16(object a, ushort b)
        {
            ((BinaryStreams.SeekableBinaryWriter) a).WriteUInt16(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteBytes8(object a, object b)
        {
            ((BinaryStreams.SeekableBinaryWriter) a).WriteBytes((byte[]) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeOnBeforeWrite(object a, object b)
        {
            ((PacketCodec4) a).OnBeforeWrite((BinaryStreams.SeekableBinaryWriter) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeWriteVersion(object a, object b)
        {
            ((PacketCodec4) a).WriteVersion((BinaryStreams.SeekableBinaryWriter) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokePatchLengthField(object a, object b, int c)
        {
            ((PacketCodec4) a).ProcessBlock((BinaryStreams.SeekableBinaryWriter) b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLogger(object a)
        {
            return ((Runtime.Sessions.SessionManager) a).GetGateway();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogException4(object a, object b)
        {
            ((BdsvAToanaUZ0LdKquM.FileLogger) a).LogException((Exception) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyBytes(object a, int b, object c, int e, int g)
        {
            Array.Copy((Array) a, b, (Array) c, e, g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetKey(object a)
        {
            return ((Client.Messaging.QqAccount) a).GetLink();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionKey(object a)
        {
            return ((App.Sso.SsoKeyProvider) a).StoredBlob();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Encrypt(object a, object b, int c, int e, object g)
        {
            return ((w51TlPraYeKl8V9Nm8K.Cipher) a).Encrypt((byte[]) b, c, e, (byte[]) g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Decrypt(object a, object b, int c, int e, object g)
        {
            return ((w51TlPraYeKl8V9Nm8K.Cipher) a).Decrypt((byte[]) b, c, e, (byte[]) g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteHeaderByte(object a, byte b)
        {
            ((BinaryStreams.SeekableBinaryWriter) a).WriteByte27(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteChar(object a, char b)
        {
            ((BinaryStreams.SeekableBinaryWriter) a).WriteChar(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteUInt32(object a, uint b)
        {
            ((BinaryStreams.SeekableBinaryWriter) a).WriteUInt32(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte PeekByte(object a)
        {
            return ((PacketCodec4) a).GetMode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PatchUInt16(object a, int b, ushort c)
        {
            ((BinaryStreams.SeekableBinaryWriter) a).WriteUInt16At(b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ReadChar(object a)
        {
            return ((BinaryStreams.SeekableBinaryWriter) a).ReadChar();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ushort ReadUInt16(object a)
        {
            return ((BinaryStreams.SeekableBinaryWriter) a).ReadUInt16();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatToString(object a)
        {
            return string.Concat((object[]) a);
        }
    }
}
