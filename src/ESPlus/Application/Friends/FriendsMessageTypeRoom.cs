namespace ESPlus.Application.Friends
{
    // SKELETON
    public class FriendsMessageTypeRoom : ESPlus.Core.BaseMessageTypeRoom
    {
    }
}
