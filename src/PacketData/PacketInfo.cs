using System.Net;

namespace PacketData
{
    /// <summary>
    /// Value type holding an array, so copies share the same Payload array.
    /// </summary>
    internal struct PacketInfo
    {
        public IPEndPoint Endpoint;

        public uint Sequence;

        public long Timestamp;

        /// <summary>
        /// Each element holds 8 bytes of payload.
        /// </summary>
        public ulong[] Payload;
    }
}
