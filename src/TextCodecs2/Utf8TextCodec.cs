using System.Text;
using Client.Encoding;

namespace TextCodecs2
{
    /// <summary>
    /// UTF-8 文本编解码
    /// </summary>
    internal class Utf8TextCodec : IBufferCodec
    {
        /// <summary>
        /// The codec has no instance fields, so one instance serves every caller.
        /// </summary>
        private static IBufferCodec instance = new Utf8TextCodec();

        private Utf8TextCodec()
        {
        }

        public static IBufferCodec Instance
        {
            get
            {
                return instance;
            }
        }

        public string DecodeBytes(byte[] buffer, int offset, int count)
        {
            // A null buffer decodes to null, but null text encodes to an empty array, so a null
            // string comes back as an empty string.
            if (buffer == null)
            {
                return null;
            }
            return Encoding.UTF8.GetString(buffer, offset, count);
        }

        public byte[] EncodeText(string text)
        {
            if (text == null)
            {
                return new byte[0];
            }
            return Encoding.UTF8.GetBytes(text);
        }
    }
}
