// Stands in for the lost verdict on a message a connection could not accept: no readable header,
// longer than the limit, or made for another protocol version.
namespace Status
{
    public enum ConnectionState
    {
        InvalidHeader,
        MessageTooLong,
        VersionMismatch
    }
}
