using System.Runtime.InteropServices;

namespace Interop.Packed
{
    /// <summary>
    /// The bitmap header at the end of a video format block: eleven fields in sequential layout,
    /// 40 bytes, as the format block holds them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct PackedRecord
    {
        public int HeaderSize;
        public int Width;
        public int Height;
        public short Planes;
        public short BitCount;
        public int Compression;
        public int ImageSize;
        public int XPelsPerMeter;
        public int YPelsPerMeter;
        public int ClrUsed;
        public int ClrImportant;
    }
}
