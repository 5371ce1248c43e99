using System.Text;
using BinaryStreams;
using PacketCodec3;
using Resources3;
using Runtime.Sessions;

namespace QQRobot.Packets.QTalk.Out
{
    /// <summary>
    /// Holds one field, the operation type.
    /// </summary>
    class UserPropertyResponse : PacketEncoderBase
    {
        private UserPropertyOpType0A opType0AProperty;

        public UserPropertyResponse(SeekableBinaryWriter body, int command, SessionManager sender, bool isClient)
            : base(body, command, sender, isClient)
        {
        }

        public override string GetDisplayName()
        {
            return StringTable.GetString(97982);
        }

        public UserPropertyOpType0A GetOperationType()
        {
            return this.opType0AProperty;
        }

        public void SetOperationType(UserPropertyOpType0A value)
        {
            this.opType0AProperty = value;
        }

        protected override void ParseBody(SeekableBinaryWriter reader)
        {
            // The operation type is read as two bytes here, whereas UserPropertyPacket reads its
            // operation type as a single byte.
            this.SetOperationType((UserPropertyOpType0A)reader.ReadUInt16());
        }
    }
}
