namespace Delivery
{
    // SKELETON
    internal class DeliveryAgent : LoggerBinding.ILoggerBinding
    {
    }
}
