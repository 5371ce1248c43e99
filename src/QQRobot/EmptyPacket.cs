using BinaryStreams;
using PacketCodec3;
using Runtime.Sessions;

namespace QQRobot
{
    /// <summary>
    /// Carries no body fields of its own; only the command and session given to the base are used.
    /// </summary>
    class EmptyPacket : PacketEncoderBase
    {
        public EmptyPacket(QQCommand qqCommand, SessionManager sender)
            : base(qqCommand, sender)
        {
            
        }

        public EmptyPacket(SeekableBinaryWriter body, int command, SessionManager sender, bool isClient)
            : base(body, command, sender, isClient)
        {
        
        }

        /// <summary>
        /// Reads nothing, so the reader position is left where the body starts.
        /// </summary>
        protected override void ParseBody(SeekableBinaryWriter reader)
        {
        }
    }
}
