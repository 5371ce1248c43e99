// Stands in for the lost contact types of the chat client: a user's presence, the user and unit
// contracts the caches and lists work on, the head-image source, and the kinds of group change.
using System.Drawing;

namespace ZenroNex
{
    /// <summary>
    /// Same numbers as the skin list's ChatListSubItem.UserStatus, which ClientState casts to;
    /// Hide has no skin counterpart.
    /// </summary>
    public enum UserStatus
    {
        Online = 2,
        Away,
        Busy,
        DontDisturb,
        OffLine,
        Hide
    }

    /// <summary>
    /// Anything with an id shown in a contact list: a user or a group.
    /// </summary>
    public interface IUnit
    {
        string ID { get; }
    }

    public interface IUser : IUnit
    {
        string Name { get; }
        string Signature { get; }
        UserStatus UserStatus { get; set; }
        int Version { get; set; }
    }

    public interface IHeadImageGetter
    {
        Image GetHeadImage(IUser user);
    }

    public enum GroupChangedType
    {
        GroupInfoChanged,
        MemberInfoChanged,
        SomeoneJoin,
        SomeoneQuit,
        GroupDeleted
    }
}
