namespace Client.Model
{
    using Net.Endpoints;

    /// <summary>
    /// Being a struct, a copy shares the Entries array with the original.
    /// </summary>
    internal struct SlotEntry
    {
        public int SlotIndex;
        public EndpointInfo2[] Entries;
    }
}
