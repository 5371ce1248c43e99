namespace CoordinateModels
{
    /// <summary>
    /// Each coordinate is a signed 16-bit value, from -32768 to 32767.
    /// </summary>
    internal struct ShortPair
    {
        public short X;

        public short Y;
    }
}
