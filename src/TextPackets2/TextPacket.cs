using System;
using QQRobot;

namespace TextPackets2 
{
    /// <summary>
    /// Plain packet whose whole payload is the Body decoded from hex.
    /// </summary>
    internal class TextPacket : RoomProtocol4.RoomJoinSender
    {
        private string _body;

        public TextPacket(BinaryStreams.SeekableBinaryWriter stream, int socketSerialId, Runtime.Sessions.SessionManager packetProcessor, Boolean isAck)
            : base(stream, socketSerialId, packetProcessor, isAck)
        {
            EnsureInitialized();
        }

        /// <summary>
        /// Builds the packet from a command, with isAck always false.
        /// </summary>
        public TextPacket(Runtime.Sessions.SessionManager packetProcessor, QQCommand command)
            : base(command, false, packetProcessor)
        {
            EnsureInitialized();
        }

        /// <summary>
        /// 对包体的描述
        /// </summary>
        public override string ToString2()
        {
            return Resources3.StringTable.GetString(99132);
        }

        /// <summary>
        /// 包体数据
        /// </summary>
        public string Body
        {
            get
            {
                return _body;
            }
            set
            {
                _body = value;
            }
        }

        protected override void WritePayload(BinaryStreams.SeekableBinaryWriter stream)
        {
            // Body must be hex text. Its decoded bytes are the entire payload, with no length
            // prefix or trailer.
            WriteBytes10(stream, EncodeToBytes(this.Body));
        }

        /// <summary>
        /// Runs the start-up routine.
        /// </summary>
        internal static void EnsureInitialized()
        {            
            Bootstrap5.StartupHelper.Run2();
        }

        /// <summary>
        /// Parses a hex string into bytes.
        /// </summary>
        /// <param name="f1">A parameter whose type is System.String</param>
        /// <returns>A return value whose type is byte[]</returns>        
        internal static object EncodeToBytes(object f1)
        {
            // Parses hex text into bytes, so Body is expected in hex form and not as plain text.
            return DataCodec.BinaryHelpers.ParseHexString((string)f1);
        }

        /// <summary>
        /// Writes a byte array.
        /// </summary>
        /// <param name="f1">A parameter whose type is BinaryStreams.SeekableBinaryWriter</param>
        /// <param name="f2">A parameter whose type is byte[]</param>        
        internal static void WriteBytes10(object f1, object f2)
        {
            ((BinaryStreams.SeekableBinaryWriter)f1).WriteBytes((byte[])f2);
        }
    }
}
