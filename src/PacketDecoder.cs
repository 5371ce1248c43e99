using System.Text;
using System.Net.Sockets;
using BinaryStreams;

class PacketDecoder : PacketCodec4.ProtocolPacket
{
    byte flag;
    byte[] data;

    public byte GetKind()
    {
        return flag;
    }

    public void SetKind(byte value)
    {
        flag = value;
    }

    public byte[] GetPayload()
    {
        return data;
    }

    private void SetPayload(byte[] value)
    {
        data = value;
    }

    public override string CommandName()
    {
        return Resources3.StringTable.GetString(97806);
    }

    protected override void Decode3(SeekableBinaryWriter readStream)
    {
        SetKind(readStream.ReadByte18());
        byte b = GetKind();
        // Only kind 4 carries a payload; for other kinds the payload keeps its previous value.
        if (b == 4)
        {
            readStream.ReadUInt32();
            readStream.ReadUInt32();
            // The length is one byte, so a payload is at most 255 bytes.
            int c = readStream.ReadByte18();
            SetPayload(readStream.ReadBytes(c));
        }
    }
}
