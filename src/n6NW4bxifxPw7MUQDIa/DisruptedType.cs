// Stands in for the lost reason code of an interrupted file transfer (the renamed twin of
// ESPlus.FileTransceiver.FileTransDisrupttedType), with the member names its callers use.
namespace n6NW4bxifxPw7MUQDIa
{
    public enum DisruptedType
    {
        RejectAccepting,
        Cancelled,
        DestCancel,
        Disconnected,
        Unreachable,
        Timeout,
        InnerError,
        DirectAbsence
    }
}
