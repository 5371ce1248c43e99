namespace ESPlus.Core
{
    public class DefaultServiceTypeNameMatcher : IServiceTypeNameMatcher
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetServiceName(int messageType)
        {
            string result = messageType.ToString();
            return result;
        }
    }
}
