using System;

namespace PacketProtocol
{
  internal class PacketHeader
  {
    private byte headerType = 2;
    private byte flags = 0;
    private ushort length = 0;

    public PacketHeader(byte a, byte b, ushort c)
    {
      this.headerType = a;
      this.flags = b;
      this.length = c;
    }

    public byte GetHeaderType()
    {
      return this.headerType;
    }

    public void SetHeaderType(byte a)
    {
      this.headerType = a;
    }

    public byte GetFlags()
    {
      return this.flags;
    }

    public void SetFlags(byte a)
    {
      this.flags = a;
    }

    public ushort GetLength()
    {
      return this.length;
    }

    public void SetLength(ushort a)
    {
      this.length = a;
    }

    public static PacketHeader Parse(object a)
    {
      byte[] data = (byte[])a;
      if (data.Length < 4)
      {
        return null;
      }

      byte type = data[0];
      byte headerFlags = data[1];
      // Byte order follows the machine's BitConverter, so on little-endian hardware bytes 10 00
      // give length 16.
      ushort payloadLength = BitConverter.ToUInt16(data, 2);
      // Sums as int, so no ushort overflow; a length of 16 needs at least 20 bytes.
      if (payloadLength + 4 > data.Length)
      {
        return null;
      }

      return new PacketHeader(type, headerFlags, payloadLength);
    }

    /// <summary>
    /// The buffer must hold at least four bytes; the payload is not written.
    /// </summary>
    public void Serialize(byte[] a)
    {
      byte[] value = BitConverter.GetBytes(this.length);
      a[0] = this.headerType;
      a[1] = this.flags;
      a[2] = value[0];
      a[3] = value[1];
    }
  }
}
