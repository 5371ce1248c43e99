using System;
using System.Linq;

namespace Checksums
{
    class Crc32Calculator
    {
        private static readonly Crc32Calculator instance = new Crc32Calculator();

        private Object objTable = null;
        public static Crc32Calculator Instance()
        {
            return instance;
        }
        private void MakeCRCTable()
        {
            // The table is built on the first checksum and reused by later calls.
            if (objTable != null)
                return;
            objTable = new UInt64[256];
            UInt64[] objTable1 = (UInt64[])objTable;
            {
                UInt64 crc;
                int i;
                int j;
                for (i = 0; i < 256; ++i)
                {
                    crc = (UInt64)i;
                    for (j = 8; j > 0; --j)
                    {
                        // Reflected polynomial, so bits are processed lowest first and shifted
                        // right.
                        if ((crc & 1) == 1)
                            crc = (crc >> 1) ^ 0xEDB88320;
                        else
                            crc >>= 1;
                    }
                    objTable1[i] = crc;
                }
            }
        }
        public UInt64 ComputeChecksum(byte[] ByteArray)
        {
            UInt64 crc32 = 0xFFFFFFFF;
            int Length;
            {
                Length = ByteArray.Length;
                MakeCRCTable();
                int i;
                for (i = 0; i < Length; ++i)
                {
                    // The low byte of the running value, XORed with the input byte, picks the
                    // table entry; every value stays within 32 bits.
                    crc32 = (crc32 >> 8) ^ ((UInt64[])objTable)[(crc32 & 0xFF) ^ ByteArray[i]];
                }
                // An empty array gives 0xFFFFFFFF ^ 0xFFFFFFFF = 0.
                return crc32 ^ 0xFFFFFFFF;
            }
        }
        public byte[] ToCRC32(byte[] Byte)
        {
            Object o = DataCodec.BinaryHelpers.UIntToBigEndianBytes((UInt32)ComputeChecksum(Byte));
            Array.Reverse((Array)o);
            return (byte[])o;
        }
    }
}
