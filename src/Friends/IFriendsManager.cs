// Stands in for the lost interface of the multimedia client engine's friend part, as its users
// reach it through ChatClient6.FriendChannel: the friend-offline notice.
using ESBasic;

namespace Friends
{
    internal interface IFriendsManager
    {
        event CbGeneric<string> FriendOffline;
    }
}
