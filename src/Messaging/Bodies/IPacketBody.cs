// Stands in for the lost header side of a stream codec: the marker byte a header starts with, the
// header length, and parsing a header out of received bytes (implemented by RemoteMessageChannel).
using Messaging.Buffers;

namespace Messaging.Bodies
{
    internal interface IPacketBody
    {
        byte GetBodyType();

        int GetBodyVersion();

        IBufferChunk CreateBufferChunk(byte[] data, int offset);
    }
}
