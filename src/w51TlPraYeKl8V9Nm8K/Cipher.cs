// Stands in for the room protocol's block cipher (16-byte keys). Its algorithm is lost and cannot be
// told from its callers, so every call refuses with NotSupportedException instead of sending or
// reading bytes the servers would not accept.
using System;

namespace w51TlPraYeKl8V9Nm8K
{
    internal class Cipher
    {
        public byte[] Encrypt(byte[] data, int offset, int count, byte[] key) { throw Lost(); }
        public byte[] Decrypt(byte[] data, int offset, int count, byte[] key) { throw Lost(); }
        public byte[] W295urdiRlI(byte[] data, int offset, int count, byte[] key) { throw Lost(); }

        private static Exception Lost()
        {
            return new NotSupportedException("The room protocol cipher is not available.");
        }
    }
}
