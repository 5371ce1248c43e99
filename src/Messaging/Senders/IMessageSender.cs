namespace Messaging.Senders
{
    // SKELETON
    internal interface IMessageSender
    {
    }
}
