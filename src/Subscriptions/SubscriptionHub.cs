namespace Subscriptions
{
    // SKELETON
    internal class SubscriptionHub : ValueObserver.IValueObserver
    {
    }
}
