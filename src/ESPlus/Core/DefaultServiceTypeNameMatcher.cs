namespace ESPlus.Core
{
    public class DefaultServiceTypeNameMatcher : IServiceTypeNameMatcher
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetServiceName(int messageType)
        {
            return messageType.ToString();
        }
    }
}
