using System;
using QQRobot;
using Packets.Core;
using BinaryStreams;
using Resources3;
namespace Protocol.Packets3
{
    internal abstract partial class PacketBuilderBase : PacketBase
    {
        /// <summary>
        /// Reads the header back in the same order WriteHeader writes it. The extra leading field
        /// is present only when HasNoResponseHeader is false.
        /// </summary>
        protected override void WriteBody(SeekableBinaryWriter sr)
        {
            if (!HasNoResponseHeader())
            {
                sr.ReadChar();
            }
            Header = sr.ReadByte18();
            SetVersion(sr.ReadChar());
            SetCommand((QQCommand)sr.ReadUInt16());
            SetSequence(sr.ReadChar());
            // Skips a 16-bit field, then len - 4 bytes. For example, a length of 20 skips 16
            // bytes.
            sr.ReadUInt16();
            int len = sr.ReadUInt16();
            sr.ReadBytes(len - 4);
            // The UIN comes from the current session, not from the packet bytes.
            SetUin(Session.GetSession().GetUin());
        }
        protected override void WriteHeader(SeekableBinaryWriter w)
        {
            if (!HasNoResponseHeader())
            {
                w.WriteUInt16(0);
            }
            w.WriteByte27(Header);
            w.WriteChar(GetVersion());
            w.WriteUInt16((ushort)GetCommand());
            w.WriteChar(GetSequence());
        }
        protected override void SkipByte(SeekableBinaryWriter sr)
        {
            sr.ReadByte18();
        }
        protected override void Reset(SeekableBinaryWriter sr)
        {
        }
        protected override void WriteFlag(SeekableBinaryWriter w)
        {
            w.WriteByte27(3);
        }
        public override string GetDisplayName()
        {
            return StringTable.GetString(97482)
                + GetCommand().ToString(StringTable.GetString(97542));
        }
        /// <summary>
        /// Picks the key by command. Logout and Login0800 go out as a plain copy, and Touch uses
        /// only the initial key. The other login commands fall back to KeyA when the result is null
        /// or below a minimum length.
        /// </summary>
        protected override byte[] BuildPayload(byte[] buffer, int offset, int length)
        {
            byte[] bodyBytes = null;
            QQCommand sendingCommand = GetCommand();
            switch (sendingCommand)
            {
                case QQCommand.Logout:
                case QQCommand.Login0800:
                    bodyBytes = new byte[length];
                    Array.Copy(buffer, offset, bodyBytes, 0, length);
                    return bodyBytes;
                case QQCommand.Touch:
                    return Crypter.Encrypt(buffer, offset, length, GetAccount().GetLink().GetInitialKey());
                case QQCommand.LoginRequest:
                case QQCommand.Login0104:
                    bodyBytes = Crypter.Encrypt(buffer, offset, length, GetAccount().GetLink().GetInitialKey());
                    // A result under 10 bytes is treated as failed.
                    if (bodyBytes != null && bodyBytes.Length >= 10)
                    {
                        return bodyBytes;
                    }
                    return Crypter.Encrypt(buffer, offset, length, GetAccount().GetLink().GetKeyA());
                case QQCommand.LoginVerify:
                    bodyBytes = Crypter.Encrypt(buffer, offset, length, GetAccount().GetLink().GetKeyB());
                    if (bodyBytes != null && bodyBytes.Length >= 10)
                    {
                        return bodyBytes;
                    }
                    return Crypter.Encrypt(buffer, offset, length, GetAccount().GetLink().GetKeyA());
                case QQCommand.LoginGetInfoTM:
                case QQCommand.Login00A4:
                case QQCommand.LoginPreGetInfo:
                case QQCommand.LoginGetInfo:
                    // This group uses a 3-byte threshold and tries KeyC, then KeyD, then KeyA.
                    bodyBytes = Crypter.Encrypt(buffer, offset, length, GetAccount().GetLink().GetKeyC());
                    if (bodyBytes != null && bodyBytes.Length >= 3)
                    {
                        return bodyBytes;
                    }
                    bodyBytes = Crypter.Encrypt(buffer, offset, length, GetAccount().GetLink().GetKeyD());
                    if (bodyBytes != null && bodyBytes.Length >= 3)
                    {
                        return bodyBytes;
                    }
                    return Crypter.Encrypt(buffer, offset, length, GetAccount().GetLink().GetKeyA());
                default:
                    // Any other command uses the stored blob as its key.
                    if (GetAccount().GetLink().StoredBlob() != null)
                    {
                        bodyBytes = Crypter.Encrypt(buffer, offset, length, GetAccount().GetLink().StoredBlob());
                    }
                    if (bodyBytes == null)
                    {
                        bodyBytes = Crypter.Encrypt(buffer, offset, length, GetAccount().GetLink().StoredBlob());
                    }
                    return bodyBytes;
            }
        }
        protected override byte[] Decode(byte[] buffer, int offset, int length)
        {
            return null;
        }
        protected override byte[] ReadBytes(SeekableBinaryWriter sr, int length)
        {
            int len = sr.ReadUInt16();
            return sr.ReadBytes(len);
        }
        /// <summary>
        /// Adds 8 bytes, plus 2 more when the response header is present. A 30-byte body gives 40,
        /// or 38 without it.
        /// </summary>
        protected override int ComputeLength(int len)
        {
            return 8 + len + (HasNoResponseHeader() ? 0 : 2);
        }
        /// <summary>
        /// 7 bytes of fixed fields, or 9 when the response header field is included.
        /// </summary>
        protected override int GetFixedLength()
        {
            return 1 + 2 + 2 + 2
                + (HasNoResponseHeader()
                   ? 0 : 2);
        }
        protected override int GetMinimumLength()
        {
            return 1;
        }
        public override string ToString()
        {
            return string.Concat(new object[]
                {
                    StringTable.GetString(97548),
                    GetCommand().ToString(),
                    StringTable.GetString(97562),
                    (int)GetSequence()
                });
        }
        protected override int GetCommandId()
        {
            return -1;
        }
        public override ProtocolFamily GetProtocolFamily()
        {
            return ProtocolFamily.Basic;
        }
    }
}
