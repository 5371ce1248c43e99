namespace FriendsClient
{
    // SKELETON
    internal class FriendsOutterClient : ESPlus.Application.Friends.Passive.IFriendsOutter
    {
    }
}
