// Stands in for the lost client buffer type: RoomCommandHandler only creates one and keeps it in a
// field, so it needs no members.
namespace Protocol
{
    internal class ClientBuffer
    {
    }
}
