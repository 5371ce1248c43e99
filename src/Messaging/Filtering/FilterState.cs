// Stands in for the lost enum that tells MessageFilterBase which message types it handles: all of
// them, only those on the allow list, or all but those on the block list.
namespace Messaging.Filtering
{
    internal enum FilterState
    {
        All,
        WhiteList,
        BlackList
    }
}
