using PacketCodec3;
using BinaryStreams;
using Runtime.Sessions;
using Resources3;
namespace Protocol.Probes
{
    /// <summary>
    /// Adds only a display name and an empty ApplyState. Everything else is inherited from
    /// PacketBuilderBase.
    /// </summary>
    internal class ProbePacket : PacketEncoderBase
    {
        public ProbePacket(SeekableBinaryWriter sr, int size, SessionManager session, bool received) : base(sr, size, session, received)
        {
        }
        public override string GetDisplayName()
        {
            return StringTable.GetString(98156);
        }
        protected override void ApplyState(SeekableBinaryWriter sr)
        {
        }
    }
}
