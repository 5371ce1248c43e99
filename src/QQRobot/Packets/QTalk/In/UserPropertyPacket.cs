using System.Text;
using BinaryStreams;
using PacketCodec4;
using Resources3;
using Runtime.Sessions;

namespace QQRobot.Packets.QTalk.In
{
    class UserPropertyPacket : ProtocolPacket 
    {
        private Packets.QTalk.Out.UserPropertyOpType userPropertyOpType;
        private byte[] pBufUid;
        private ReplyCode replyCode0;

        public UserPropertyPacket(SeekableBinaryWriter body, int command, SessionManager sender, bool isClient)
            : base(body, command, sender, isClient)
        {
        }

        public override string CommandName()
        {
            return StringTable.GetString(98272);
        }

        public Packets.QTalk.Out.UserPropertyOpType GetOperationType()
        {
            return this.userPropertyOpType;
        }

        public void SetOperationType(Packets.QTalk.Out.UserPropertyOpType value)
        {
            this.userPropertyOpType = value;
        }

        /// <summary>
        /// Set only for Get0ATooken replies. Otherwise it is null.
        /// </summary>
        public byte[] GetPayload()
        {
            return this.pBufUid;
        }

        private void SetPayload(byte[] value)
        {
            this.pBufUid = value;
        }

        public ReplyCode GetReplyCode()
        {
            return this.replyCode0;
        }

        public void SetReplyCode(ReplyCode value)
        {
            this.replyCode0 = value;
        }

        protected override void ParseBody(SeekableBinaryWriter reader)
        {
            this.SetOperationType((Packets.QTalk.Out.UserPropertyOpType)reader.ReadByte18());
            // Only Get0ATooken goes on past the switch to read the payload. The nickname
            // operations stop after the reply code, and unknown types stop before it, so their
            // payload stays null.
            switch (this.GetOperationType())
            {
                case Packets.QTalk.Out.UserPropertyOpType.Get0ATooken:
                    this.SetReplyCode((ReplyCode)reader.ReadByte18());
                    break;
                case Packets.QTalk.Out.UserPropertyOpType.CheckNick:
                    this.SetReplyCode((ReplyCode)reader.ReadByte18());
                    return;
                case Packets.QTalk.Out.UserPropertyOpType.ChangeNick:
                    this.SetReplyCode((ReplyCode)reader.ReadByte18());
                    return;
                default:
                    return;
            }

            // The fields before the payload are read only to advance the stream, and their values
            // are dropped.
            reader.ReadUInt32();
            // Four records follow, each a byte and then a two-byte length giving how many bytes
            // come next.
            for (int i = 0; i < 4; i++)
            {
                reader.ReadByte18();
                ushort fieldLen = reader.ReadUInt16();
                reader.ReadBytes(fieldLen);
            }

            reader.ReadByte18();
            reader.ReadUInt32();
            reader.ReadByte18();
            ushort pBufLen = reader.ReadUInt16();
            this.SetPayload(reader.ReadBytes(pBufLen));
        }
    }
}
