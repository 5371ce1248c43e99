// Stand-in for the ESBasic library: a view on a segment of a byte array.
using System;

namespace ESBasic
{
    public class DataBuffer
    {
        public DataBuffer(byte[] data) : this(data, 0, data == null ? 0 : data.Length) { }

        public DataBuffer(byte[] data, int offset, int length)
        {
            this.Data = data;
            this.Offset = offset;
            this.Length = length;
        }

        public byte[] Data { get; set; }
        public int Offset { get; set; }
        public int Length { get; set; }

        /// <summary>The segment as its own array (the array itself when the segment covers it all).</summary>
        public byte[] GetPureData()
        {
            if (this.Data == null) return null;
            if (this.Offset == 0 && this.Length == this.Data.Length) return this.Data;
            byte[] pure = new byte[this.Length];
            Buffer.BlockCopy(this.Data, this.Offset, pure, 0, this.Length);
            return pure;
        }
    }
}
