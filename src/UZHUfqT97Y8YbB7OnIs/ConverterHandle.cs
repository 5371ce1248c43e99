// Stands in for the lost enum that picks how a contract body is serialized: by its properties
// (the default) or as a whole object graph.
namespace UZHUfqT97Y8YbB7OnIs
{
    internal enum ConverterHandle
    {
        Property,
        Graph
    }
}
