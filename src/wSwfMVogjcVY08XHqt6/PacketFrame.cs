using BinaryStreams;

namespace wSwfMVogjcVY08XHqt6
{
    internal class PacketFrame
    {
        public byte HeaderByte;
        public byte FlagByte;
        public object Payload = new byte[4];
        public object Body = new byte[4];
        public object Trailer = new byte[4];

        /// <summary>
        /// Fields are written in order: header, flag, Payload, Body, Trailer. Each object field
        /// must hold a byte array.
        /// </summary>
        public byte[] Build()
        {
            using (SeekableBinaryWriter writer = new SeekableBinaryWriter())
            {
                writer.WriteByte27(HeaderByte);
                writer.WriteByte27(FlagByte);
                writer.WriteBytes((byte[])Payload);
                writer.WriteBytes((byte[])Body);
                writer.WriteBytes((byte[])Trailer);
                return writer.ReadAllBytes();
            }
        }
    }
}
