// Stands in for the lost enum that tells MessageFilterBase which type codes it handles: all of
// them, only the included codes, or all but the excluded codes.
namespace Messaging2
{
    internal enum FilterMode
    {
        All,
        Include,
        Exclude
    }
}
