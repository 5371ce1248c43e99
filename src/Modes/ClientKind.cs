// Stands in for the lost enum that tells how a channel's contracts are encoded: as a byte stream or as XML.
namespace Modes
{
    internal enum ClientKind
    {
        Stream,
        XML
    }
}
