namespace ESPlus.Core
{
    public interface IServiceTypeNameMatcher
    {
        /// <summary>
        /// Maps an integer message type to a service name string.
        /// </summary>
        string GetServiceName(int messageType);
    }
}
