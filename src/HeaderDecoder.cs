using System.Text;
using BinaryStreams;

class HeaderDecoder : PacketCodec4.ProtocolPacket
{
    byte mediaType;
    uint clipID;

    public byte GetMarker()
    {
        return mediaType;
    }

    public void SetMarker(byte value)
    {
        mediaType = value;
    }

    public uint GetLength()
    {
        return clipID;
    }

    private void SetLength(uint value)
    {
        clipID = value;
    }

    public override string CommandName()
    {
        return Resources3.StringTable.GetString(97850);
    }

    protected override void Decode2(SeekableBinaryWriter readStream)
    {
        SetMarker(readStream.ReadByte18());
        byte flag = GetMarker();
        // Any marker other than 0x21 stops decoding and leaves the length untouched.
        if (flag != 0x21)
        {
            return;
        }
        // A zero byte here means a 32-bit length follows; otherwise the length is not read.
        if (readStream.ReadByte18() == 0)
        {
            SetLength(readStream.ReadUInt32());
        }
    }
}
