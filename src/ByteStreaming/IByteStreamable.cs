namespace ByteStreaming
{
    // Own engine type, written from its callers: a fixed-size message header that writes itself to bytes.
    internal interface IByteStreamable
    {
        /// <summary>
        /// The protocol marker byte every header starts with.
        /// </summary>
        byte GetKind();

        /// <summary>
        /// Length of the body that follows the header.
        /// </summary>
        int GetOffset();

        /// <summary>
        /// Length of the header itself.
        /// </summary>
        int GetSize();

        byte[] ToStream();
    }
}
