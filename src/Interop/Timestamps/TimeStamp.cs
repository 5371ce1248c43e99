// Stands in for the lost time-stamp view of ValueUnion; no code reads a field of it.
namespace Interop.Timestamps
{
    internal struct TimeStamp
    {
    }
}
