// Stands in for the lost reason given when a peer connection closes: the peer went away, it sent
// something unreadable, or this side asked for the close.
namespace Closing
{
    public enum CloseReason
    {
        Disconnected,
        InvalidMessage,
        Send
    }
}
