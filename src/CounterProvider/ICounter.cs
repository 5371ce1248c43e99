namespace CounterProvider
{
    internal interface ICounter
    {
        /// <summary>
        /// Each call returns the next integer in sequence.
        /// </summary>
        int Next();
    }
}
