using System.Text;
using BinaryStreams;
using PacketCodec4;
using Resources3;

namespace QQRobot.Packets.QTalk.In
{
    /// <summary>
    /// Shares its display name string with CodeFlagResponse.
    /// </summary>
    class CodeFlagReply : ProtocolPacket
    {
        private ReplyCode replyCode;
        private byte flags;

        public ReplyCode GetReplyCode()
        {
            return this.replyCode;
        }

        public void SetReplyCode(ReplyCode value)
        {
            this.replyCode = value;
        }

        public override string CommandName()
        {
            return StringTable.GetString(98214);
        }

        public byte GetFlags()
        {
            return this.flags;
        }

        public void SetFlags(byte value)
        {
            this.flags = value;
        }

        protected override void ParseBody(SeekableBinaryWriter reader)
        {
            // Same layout as CodeFlagResponse: the flags byte, then the reply-code byte.
            this.SetFlags(reader.ReadByte18());
            this.SetReplyCode((ReplyCode)reader.ReadByte18());
        }
    }
}
