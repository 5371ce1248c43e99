// Stands in for the lost root class of the room protocol's packets (in and out): the header fields,
// the session, and the overridable steps that the packet families fill in. The decompiled families
// name the same step differently, so each step is declared under every name a family uses.
using System;
using BinaryStreams;
using Client.Messaging;
using QQRobot;
using QQRobot.Packets;
using Runtime.Sessions;
using w51TlPraYeKl8V9Nm8K;

namespace ofDpHj0cPOBFALOvxbR
{
    internal abstract class PacketHandler
    {
        private char version;
        private QQCommand command;
        private char sequence;
        private uint uin;
        private bool contextFlag;
        private PacketType packetType;
        private string protocolName;
        private byte status;

        protected PacketHandler()
        {
            Crypter = new Cipher();
        }

        /// <summary>A packet of the session; when body is given, the packet is read from all of it.</summary>
        protected PacketHandler(SeekableBinaryWriter body, SessionManager session) : this()
        {
            Session = session;
            if (body != null)
            {
                Parse(body, body.RemainingLength());
            }
        }

        /// <summary>Reads a received packet of length bytes; udp tells whether it came without the TCP length prefix.</summary>
        protected PacketHandler(SeekableBinaryWriter body, int length, SessionManager session, bool udp) : this()
        {
            Session = session;
            contextFlag = udp;
            Parse(body, length);
        }

        /// <summary>Header, then the body (decrypted, then parsed), then the tail.</summary>
        private void Parse(SeekableBinaryWriter reader, int length)
        {
            WriteFrame(reader);
            byte[] raw = ReadPayload(reader, length);
            byte[] body = raw == null ? null : Transform(raw, 0, raw.Length);
            if (body != null)
            {
                using (SeekableBinaryWriter bodyReader = new SeekableBinaryWriter(body))
                {
                    ParseBody(bodyReader);
                }
            }
            SkipHeaderByte(reader);
        }

        // Header fields.
        public byte Header { get; set; }
        public char GetVersion() { return version; }
        public void SetVersion(char a) { version = a; }
        public QQCommand GetCommand() { return command; }
        public void SetCommand(QQCommand a) { command = a; }
        public char GetSequence() { return sequence; }
        public void SetSequence(char a) { sequence = a; }
        public void SetUin(uint a) { uin = a; }
        public byte GetStatus() { return status; }

        // The session, its account and the cipher.
        public SessionManager Session { get; set; }
        public QqAccount GetAccount() { return Session.GetSession(); }
        public Cipher Crypter { get; set; }

        /// <summary>True when the packet travels without the TCP length prefix (UDP).</summary>
        public bool IsUdp() { return contextFlag; }
        public void SetContextFlag(bool a) { contextFlag = a; }

        // Which server the packet goes to: the packet type and the protocol (connection) name.
        public void SetPacketType(PacketType a) { packetType = a; }
        public void SetProtocolName(string a) { protocolName = a; }
        public virtual string Label() { return protocolName; }

        // Descriptions: each family overrides one of these names.
        public virtual string ToString2() { return CommandName(); }
        public virtual string CommandName() { return DescribeCommand(); }
        public virtual string DescribeCommand() { return GetDisplayName(); }
        public virtual string GetDisplayName() { return GetType().Name; }

        // Writing steps, called by the send drivers (Cryptography.CipherTransform, QQProtocolCodec.PacketCodec4).
        internal void InvokeWriteHeader(SeekableBinaryWriter w) { WriteHeader(w); }
        internal void InvokeWriteBody(SeekableBinaryWriter w) { WriteBody(w); }
        internal byte[] InvokeDecodeIncoming(byte[] a, int b, int c) { return DecodeIncoming(a, b, c); }
        internal void InvokeWriteVersion(SeekableBinaryWriter w) { WriteVersion(w); }
        protected virtual void OnBeginContext(SeekableBinaryWriter w) { }
        protected virtual void WriteHeader(SeekableBinaryWriter w) { }
        protected virtual void WriteBody(SeekableBinaryWriter w) { WritePayload(w); }
        protected virtual void WritePayload(SeekableBinaryWriter w) { WriteFields(w); }
        protected virtual void WriteFields(SeekableBinaryWriter w) { Serialize(w); }
        protected virtual void Serialize(SeekableBinaryWriter w) { }
        protected virtual void WriteVersion(SeekableBinaryWriter w) { }

        /// <summary>The send-side transform of the body bytes (a copy when no family encrypts).</summary>
        protected virtual byte[] DecodeIncoming(byte[] a, int b, int c) { return TryDecode(a, b, c); }
        protected virtual byte[] TryDecode(byte[] a, int b, int c) { return CopyOf(a, b, c); }

        // Reading steps, called by Parse.
        protected virtual void WriteFrame(SeekableBinaryWriter r) { ReadHeader(r); }
        protected virtual void ReadHeader(SeekableBinaryWriter r) { }
        protected virtual void Reset(SeekableBinaryWriter r) { }
        protected virtual byte[] ReadPayload(SeekableBinaryWriter r, int length) { return r.ReadBytes(r.RemainingLength()); }

        /// <summary>The receive-side transform of the body bytes (a copy when no family decrypts).</summary>
        protected virtual byte[] Transform(byte[] a, int b, int c) { return EncodeOutgoing(a, b, c); }
        protected virtual byte[] EncodeOutgoing(byte[] a, int b, int c) { return CopyOf(a, b, c); }
        protected virtual void ParseBody(SeekableBinaryWriter r) { ReadBody(r); }
        protected virtual void ReadBody(SeekableBinaryWriter r) { HandleReply(r); }
        protected virtual void HandleReply(SeekableBinaryWriter r) { Decode2(r); }
        protected virtual void Decode2(SeekableBinaryWriter r) { Decode3(r); }
        protected virtual void Decode3(SeekableBinaryWriter r) { Decode4(r); }
        protected virtual void Decode4(SeekableBinaryWriter r) { OnReceive(r); }
        protected virtual void OnReceive(SeekableBinaryWriter r) { ApplyState(r); }
        protected virtual void ApplyState(SeekableBinaryWriter r) { Serialize(r); }
        protected virtual void SkipHeaderByte(SeekableBinaryWriter r) { }
        protected virtual bool HasMatchingChecksum() { return true; }

        // Sizes and family, as the families report them.
        protected virtual int GetFrameSize(int a) { return GetPaddedLength(a); }
        protected virtual int GetPaddedLength(int a) { return a; }
        protected virtual int GetLengthFieldSize() { return GetHeaderLength(); }
        protected virtual int GetHeaderLength() { return 0; }
        protected virtual int GetFixedSize() { return GetPrefixLength(); }
        protected virtual int GetPrefixLength() { return 0; }
        protected virtual int GetUnknownLength() { return GetSentinel(); }
        protected virtual int GetSentinel() { return -1; }
        public virtual ProtocolFamily GetProtocolFamily() { return GetFamily(); }
        public virtual ProtocolFamily GetFamily() { return ProtocolFamily.Basic; }

        private static byte[] CopyOf(byte[] a, int b, int c)
        {
            byte[] copy = new byte[c];
            Array.Copy(a, b, copy, 0, c);
            return copy;
        }
    }
}
