// Stands in for the lost room-group entry type: RoomCommandHandler only holds an empty list of
// them, so it needs no members.
namespace BrowserShell
{
    internal class RoomGroupItem
    {
    }
}
