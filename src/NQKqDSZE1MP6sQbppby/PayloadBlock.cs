// Stands in for the lost raw-value view of ValueUnion; no code reads a field of it.
namespace NQKqDSZE1MP6sQbppby
{
    internal struct PayloadBlock
    {
    }
}
