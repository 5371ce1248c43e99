namespace TransformBuffers
{
    /// <summary>
    /// Turns one buffer into another (an encoder or a decoder); null when nothing comes out.
    /// </summary>
    internal interface ITransformBuffer
    {
        byte[] Transform(byte[] data);
    }
}
