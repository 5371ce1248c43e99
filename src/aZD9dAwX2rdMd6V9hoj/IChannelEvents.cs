// Stands in for the lost contract under which the server hands out its file-sending component
// (implemented by ChannelBusyHandler); its holders only pass it on, so it declares no members.
namespace aZD9dAwX2rdMd6V9hoj
{
    internal interface IChannelEvents
    {
    }
}
