namespace FriendsMessaging
{
    // SKELETON
    internal class FriendsMessageHandler : Catalog.IMessageHandler
    {
    }
}
