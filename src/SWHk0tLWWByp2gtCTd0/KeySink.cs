namespace SWHk0tLWWByp2gtCTd0
{
    // SKELETON
    internal class KeySink : Lookups.IItemProvider
    {
    }
}
