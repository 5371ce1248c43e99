using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace BinaryStreams
{
    /// <summary>
    /// Big-endian reader and writer over one MemoryStream. Multi-byte values put the most
    /// significant byte first. Reads and writes share one position, so a value written must be
    /// reached again with Seek, Position or Rewind before it can be read back.
    /// </summary>
    [ComVisible(true)]
    [Serializable]
    internal class SeekableBinaryWriter : IDisposable
    {
        /// <summary>
        /// Created once by the static constructor. Every user of it shares one stream and one
        /// position.
        /// </summary>
        public static readonly object SharedInstance;

        public object BaseStream;

        private object buffer;

        private object encoder;

        private object textEncoding;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SeekableBinaryWriter()
        {
            BaseStream = new MemoryStream();
            // Scratch space for building multi-byte values. The largest value written is 8 bytes,
            // so 16 leaves room.
            buffer = new byte[16];
            textEncoding = GetDefaultEncoding();
            encoder = GetEncoder2(textEncoding);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SeekableBinaryWriter(Encoding encoding)
        {
            BaseStream = new MemoryStream();
            buffer = new byte[16];
            textEncoding = encoding;
            encoder = GetEncoder2(textEncoding);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SeekableBinaryWriter(byte[] data)
            : this(data, 0, data.Length)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SeekableBinaryWriter(byte[] data, int offset, int count)
        {
            // Read-only view, so any write method throws. Position 0 here maps to data[offset],
            // not data[0].
            BaseStream = new MemoryStream(data, offset, count, writable: false);
            SetStreamPosition(BaseStream, 0L);
            buffer = new byte[16];
            textEncoding = GetDefaultEncoding();
            encoder = GetEncoder2(textEncoding);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SeekableBinaryWriter(byte[] data, Encoding encoding)
        {
            // Wraps the caller's array at fixed size. Writes change that array in place, and a
            // write past its end throws instead of growing it.
            BaseStream = new MemoryStream(data);
            SetStreamPosition(BaseStream, 0L);
            buffer = new byte[16];
            textEncoding = encoding;
            encoder = GetEncoder2(textEncoding);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // Close disposes the old stream and sets BaseStream to null before the new empty
            // stream is attached.
            CloseWriter(this);
            BaseStream = new MemoryStream();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Close()
        {
            DisposeWriter(this, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (BaseStream != null)
            {
                try
                {
                    CloseStream(BaseStream);
                    DisposeStream(BaseStream);
                    // Clearing the reference makes a second Close or Dispose do nothing. If
                    // closing throws, the exception is dropped and BaseStream keeps the old
                    // stream.
                    BaseStream = null;
                }
                catch (Exception)
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReleaseResources()
        {
            DisposeWriter(this, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Flush()
        {
            FlushStream(BaseStream);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long Seek(int offset, SeekOrigin origin)
        {
            return SeekStream(BaseStream, offset, origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetLength(long value)
        {
            SetStreamLength(BaseStream, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasMoreData()
        {
            // True only while at least one byte is left. A position at or past the end returns
            // false.
            if (GetStreamPosition(BaseStream) >= GetStreamLength(BaseStream))
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            DisposeWriter(this, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ReadAllBytes()
        {
            // Reads the whole stream from byte 0 whatever the current position is, then puts the
            // position back.
            long position = GetStreamPosition(BaseStream);
            SetStreamPosition(BaseStream, 0L);
            byte[] array = new byte[GetStreamLength(BaseStream)];
            ReadStream(BaseStream, array, 0, array.Length);
            SetStreamPosition(BaseStream, position);
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteBool(bool value)
        {
            ((byte[])buffer)[0] = ((!value) ? ((byte)0) : ((byte)1));
            WriteStream(BaseStream, buffer, 0, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteByte27(byte value)
        {
            WriteStreamByte(BaseStream, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteByteAt(int position, byte value)
        {
            // Every *At method saves the current position, works at the given absolute offset,
            // then returns to the saved position. This lets a length or header field be filled in
            // after the body is written.
            int num = (int)GetStreamPosition(BaseStream);
            SeekWriter(this, position, SeekOrigin.Begin);
            WriteByte27(value);
            SeekWriter(this, num, SeekOrigin.Begin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteBytes(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(Resources3.StringTable.GetString(94828));
            }
            WriteStream(BaseStream, value, 0, value.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteBytesRange(byte[] value, int offset, int count)
        {
            WriteStream(BaseStream, value, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteChar(char value)
        {
            // A char is written as its 16-bit UTF-16 code unit, so no text encoding is involved.
            WriteUInt16(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteCharAt(int position, char value)
        {
            int num = (int)GetStreamPosition(BaseStream);
            SeekWriter(this, position, SeekOrigin.Begin);
            WriteChar(value);
            SeekWriter(this, num, SeekOrigin.Begin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteUInt16(ushort value)
        {
            ((byte[])buffer)[0] = (byte)(value >> 8);
            ((byte[])buffer)[1] = (byte)value;
            WriteStream(BaseStream, buffer, 0, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteUInt16At(int position, ushort value)
        {
            int num = (int)GetStreamPosition(BaseStream);
            SeekWriter(this, position, SeekOrigin.Begin);
            WriteUInt16(value);
            SeekWriter(this, num, SeekOrigin.Begin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteInt32(int value)
        {
            // Stored as its two's-complement bit pattern, so -1 is written as FF FF FF FF.
            WriteUInt32((uint)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteUInt32(uint value)
        {
            ((byte[])buffer)[0] = (byte)(value >> 24);
            ((byte[])buffer)[1] = (byte)(value >> 16);
            ((byte[])buffer)[2] = (byte)(value >> 8);
            ((byte[])buffer)[3] = (byte)value;
            WriteStream(BaseStream, buffer, 0, 4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteUInt32At(int position, uint value)
        {
            int num = (int)GetStreamPosition(BaseStream);
            SeekWriter(this, position, SeekOrigin.Begin);
            WriteUInt32(value);
            SeekWriter(this, num, SeekOrigin.Begin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteInt64(long value)
        {
            ((byte[])buffer)[0] = (byte)(value >> 56);
            ((byte[])buffer)[1] = (byte)(value >> 48);
            ((byte[])buffer)[2] = (byte)(value >> 40);
            ((byte[])buffer)[3] = (byte)(value >> 32);
            ((byte[])buffer)[4] = (byte)(value >> 24);
            ((byte[])buffer)[5] = (byte)(value >> 16);
            ((byte[])buffer)[6] = (byte)(value >> 8);
            ((byte[])buffer)[7] = (byte)value;
            WriteStream(BaseStream, buffer, 0, 8);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteInt64At(int position, long value)
        {
            int num = (int)GetStreamPosition(BaseStream);
            SeekWriter(this, position, SeekOrigin.Begin);
            WriteInt64(value);
            SeekWriter(this, num, SeekOrigin.Begin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadBoolean()
        {
            if (ReadByte18() != 0)
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte ReadByte18()
        {
            return (byte)ReadStreamByte(BaseStream);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte ReadByteAt(int position)
        {
            int num = (int)GetStreamPosition(BaseStream);
            SeekWriter(this, position, SeekOrigin.Begin);
            byte result = ReadByte18();
            SeekWriter(this, num, SeekOrigin.Begin);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ReadBytes(int count)
        {
            // A count of 0 gives an empty array.
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException(Resources3.StringTable.GetString(114910));
            }
            byte[] array = new byte[count];
            ReadStream(BaseStream, array, 0, count);
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public char ReadChar()
        {
            return (char)ReadUInt16();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public char ReadCharAt(int position)
        {
            int num = (int)GetStreamPosition(BaseStream);
            SeekWriter(this, position, SeekOrigin.Begin);
            char result = ReadChar();
            SeekWriter(this, num, SeekOrigin.Begin);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ushort ReadUInt16()
        {
            // C# evaluates operands left to right, so the first byte read becomes the high byte.
            // Example: bytes 12 34 give 0x1234.
            ushort result = (ushort)((ReadByte18() << 8) | ReadByte18());
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ushort ReadUInt16At(int position)
        {
            int num = (int)GetStreamPosition(BaseStream);
            SeekWriter(this, position, SeekOrigin.Begin);
            ushort result = ReadUInt16();
            SeekWriter(this, num, SeekOrigin.Begin);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadInt32()
        {
            // The first byte read fills bits 24 to 31. A first byte of 0x80 or more gives a
            // negative int.
            int result = (ReadByte18() << 24) | (ReadByte18() << 16) | (ReadByte18() << 8) | ReadByte18();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint ReadUInt32()
        {
            // Reinterprets the same 32 bits. Example: bytes FF FF FF FE give 4294967294.
            return (uint)ReadInt32();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint ReadUInt32At(int position)
        {
            int num = (int)GetStreamPosition(BaseStream);
            SeekWriter(this, position, SeekOrigin.Begin);
            uint result = ReadUInt32();
            SeekWriter(this, num, SeekOrigin.Begin);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long ReadInt64()
        {
            // Both halves are cast to uint so the low half is zero-extended when combined.
            // Example: 00 00 00 01 80 00 00 00 gives 0x0000000180000000. Left as int, the low half
            // 0x80000000 would sign-extend and set all 32 high bits.
            uint num = (uint)ReadInt32();
            uint num2 = (uint)ReadInt32();
            return ((long)num << 32) | num2;
        }

        public int Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int)GetStreamLength(BaseStream); }
        }

        public int Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int)GetStreamPosition(BaseStream); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetStreamPosition(BaseStream, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RemainingLength()
        {
            // Negative when the position has been set past the end, so HasRemainingBytes then
            // returns false.
            return (int)(GetStreamLength(BaseStream) - GetStreamPosition(BaseStream));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasRemainingBytes()
        {
            if (RemainingLength() > 0)
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Rewind()
        {
            SeekWriter(this, 0, SeekOrigin.Begin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SeekableBinaryWriter()
        {
            SharedInstance = new SeekableBinaryWriter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultEncoding()
        {
            // On .NET Framework this is the system's ANSI code page, so it can differ between
            // machines.
            return Encoding.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEncoder2(object encoding)
        {
            return ((Encoding)encoding).GetEncoder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStreamPosition(object stream, long position)
        {
            ((Stream)stream).Position = position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object writer)
        {
            ((SeekableBinaryWriter)writer).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeWriter(object writer, bool disposing)
        {
            ((SeekableBinaryWriter)writer).Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object stream)
        {
            ((Stream)stream).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlushStream(object stream)
        {
            ((Stream)stream).Flush();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long SeekStream(object stream, long offset, SeekOrigin origin)
        {
            return ((Stream)stream).Seek(offset, origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStreamLength(object stream, long value)
        {
            ((Stream)stream).SetLength(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetStreamPosition(object stream)
        {
            return ((Stream)stream).Position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetStreamLength(object stream)
        {
            return ((Stream)stream).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStream(object stream, object data, int offset, int count)
        {
            return ((Stream)stream).Read((byte[])data, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteStream(object stream, object data, int offset, int count)
        {
            ((Stream)stream).Write((byte[])data, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteStreamByte(object stream, byte value)
        {
            ((Stream)stream).WriteByte(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long SeekWriter(object writer, int offset, SeekOrigin origin)
        {
            return ((SeekableBinaryWriter)writer).Seek(offset, origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStreamByte(object stream)
        {
            return ((Stream)stream).ReadByte();
        }
    }
}
