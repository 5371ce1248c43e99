namespace ByteStreaming
{
    // Own engine type, written from its callers: the header side of a message codec, used by the
    // transports to cut the byte stream into header + body frames.
    internal interface IContractSerializer
    {
        /// <summary>
        /// The marker byte a valid header must start with.
        /// </summary>
        byte GetMessageKind();

        /// <summary>
        /// Size in bytes of every header.
        /// </summary>
        int GetHeaderLength();

        /// <summary>
        /// Parses a header at offset; null when the bytes are not a header.
        /// </summary>
        IByteStreamable ParseHeader(byte[] buffer, int offset);
    }
}
