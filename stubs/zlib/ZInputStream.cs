// Stands in for the zlib library's ZInputStream (read side only): inflates a zlib stream
// (2-byte header, deflate data, Adler-32) through SharpZipLib's InflaterInputStream.
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace zlib
{
    public class ZInputStream : InflaterInputStream
    {
        public ZInputStream(Stream input) : base(input)
        {
        }

        // Java-style read: the number of bytes inflated, or -1 once the stream is exhausted.
        public int read(byte[] buffer, int offset, int count)
        {
            int n = Read(buffer, offset, count);
            return n > 0 ? n : -1;
        }
    }
}
