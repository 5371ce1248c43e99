using PacketCodec3;
using BinaryStreams;
using Runtime.Sessions;
using Resources3;
namespace Protocol.KeepAlive
{
    /// <summary>
    /// A basic-family packet that adds only its display name. Header layout, lengths and key choice
    /// are inherited.
    /// </summary>
    internal class KeepAlivePacket : PacketEncoderBase
    {
        public KeepAlivePacket(SeekableBinaryWriter sr, int size, SessionManager session, bool received) : base(sr, size, session, received)
        {
        }
        public override string GetDisplayName()
        {
            return StringTable.GetString(97982);
        }
        protected override void ApplyState(SeekableBinaryWriter sr)
        {
        }
    }
}
