namespace Numbers
{
    /// <summary>
    /// The struct itself does not require Low to be at most High.
    /// </summary>
    internal struct NumberPair
    {
        public int Low;
        public int High;
    }
}
