using System.Collections.Generic;
using System.Text;
using BinaryStreams;

class RecordDecoder : PacketCodec4.ProtocolPacket
{
    byte mediaType;
    byte orientation;
    uint clipID;
    List<uint> keyFrameIDs;

    public override string CommandName()
    {
        return Resources3.StringTable.GetString(97894);
    }

    public byte GetTag()
    {
        return mediaType;
    }

    public void SetTag(byte value)
    {
        mediaType = value;
    }

    public byte GetMode()
    {
        return orientation;
    }

    public void SetMode(byte value)
    {
        orientation = value;
    }

    public uint GetValue()
    {
        return clipID;
    }

    public void SetValue(uint value)
    {
        clipID = value;
    }

    public List<uint> GetItems()
    {
        return keyFrameIDs;
    }

    public void SetItems(List<uint> value)
    {
        keyFrameIDs = value;
    }

    protected override void Decode4(SeekableBinaryWriter readStream)
    {
        this.SetTag(readStream.ReadByte18());
        byte mt = this.GetTag();
        if (mt != 11)
        {
            return;
        }

        readStream.ReadUInt16();
        this.SetMode(readStream.ReadByte18());
        this.SetValue(readStream.ReadUInt32());
        readStream.ReadUInt32();
        // The list always starts with the value, so a tag-11 message has at least one item.
        this.SetItems(new List<uint>());
        this.GetItems().Add(this.GetValue());

        // Mode 1, or a stream of 90 bytes or fewer, carries only that value.
        if (this.GetMode() == 1)
        {
            return;
        }
        if (readStream.Length <= 90)
        {
            return;
        }

        // Each 16-byte record keeps two 32-bit ids and skips two 16-bit fields and one 32-bit
        // field.
        while (readStream.HasRemainingBytes())
        {
            this.GetItems().Add(readStream.ReadUInt32());
            readStream.ReadUInt16();
            readStream.ReadUInt16();
            this.GetItems().Add(readStream.ReadUInt32());
            readStream.ReadUInt32();
            // Stops once fewer than 12 bytes remain.
            if (readStream.Length - readStream.Position < 12)
            {
                return;
            }
        }
    }
}
