namespace Catalog
{
    // SKELETON
    internal interface IMessageHandler
    {
    }
}
