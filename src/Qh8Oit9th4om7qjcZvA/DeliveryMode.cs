// Stands in for the lost enum that picks the route of a custom message: the channel's normal
// route, always through the server, or relayed to the user over a P2P channel when there is one
// (where a dropped connection does not stop a fragmented send).
namespace Qh8Oit9th4om7qjcZvA
{
    internal enum DeliveryMode
    {
        None,
        Direct,
        Relay
    }
}
