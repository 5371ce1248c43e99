namespace ItemRegistry
{
    // SKELETON
    internal class ItemIndex : Lookups.IItemProvider
    {
    }
}
