// Stands in for the lost contract of a fixed-size message header: its marker byte, the length of
// the body that follows it, its own length, and writing itself into a buffer.
namespace Messaging.Buffers
{
    internal interface IBufferChunk
    {
        byte GetChunkByte();

        int GetChunkLength();

        int GetChunkOffset();

        void SetChunkData(byte[] buffer, int offset);
    }
}
