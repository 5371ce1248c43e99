namespace IntPair
{
    /// <summary>
    /// Value type with two 32-bit ints; copies are independent.
    /// </summary>
    internal struct IIntPair
    {
        internal int First;

        internal int Second;
    }
}
