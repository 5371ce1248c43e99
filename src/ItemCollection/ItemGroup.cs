namespace ItemCollection
{
    /// <summary>
    /// Value type: a copy gets its own Count but shares the Items array.
    /// </summary>
    internal struct ItemGroup
    {
        public int Count;

        public EndpointInfo.EndpointRecord[] Items;
    }
}
