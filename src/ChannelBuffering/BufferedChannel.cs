// Stands in for the lost fixed sending setting of the server's file transfers: every receiver gets
// packages of the same size, sent without a pause.
using BufferTransport;
using NameResolution;

namespace ChannelBuffering
{
    internal class BufferedChannel : INameResolver
    {
        private readonly int packageSize;

        public BufferedChannel(int packageSize)
        {
            this.packageSize = packageSize;
        }

        public SizedBuffer Resolve(string destination)
        {
            return new SizedBuffer(this.packageSize, 0);
        }
    }
}
