namespace BasicMessaging
{
    // SKELETON
    internal class BasicMessageHandler : Catalog.IMessageHandler
    {
    }
}
