namespace NameResolution
{
    internal interface INameResolver
    {
        /// <summary>
        /// Maps a string to a SizedBuffer.
        /// </summary>
        BufferTransport.SizedBuffer Resolve(string p0);
    }
}
