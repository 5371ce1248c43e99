namespace Client.Encoding
{
    internal interface IBufferCodec
    {
        /// <summary>
        /// The two ints, along with the array, let this decode part of a buffer.
        /// </summary>
        string DecodeBytes(byte[] p0, int p1, int p2);
        byte[] EncodeText(string p0);
    }
}
