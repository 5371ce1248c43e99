// Stands in for the lost shared UTF-8 string codec of the XML contract style (the IStringCodec
// twin of TextCodecs2.Utf8TextCodec).
using System.Text;
using StringCodec;

namespace TextCodecs
{
    internal class Utf8TextCodec : IStringCodec
    {
        private static readonly Utf8TextCodec instance = new Utf8TextCodec();

        private Utf8TextCodec()
        {
        }

        public static IStringCodec GetInstance()
        {
            return instance;
        }

        public string GetString3(byte[] buffer, int offset, int count)
        {
            return buffer == null ? null : Encoding.UTF8.GetString(buffer, offset, count);
        }

        public byte[] GetBytes4(string text)
        {
            return text == null ? new byte[0] : Encoding.UTF8.GetBytes(text);
        }
    }
}
