namespace InformationHandlers
{
    using Handlers3;

    internal class InformationQueryHandler : IRequestHandler
    {
        // Methods
        public InformationQueryHandler()
        {
        }

        public void HandleInformation(string connectIP, int connectPort, byte[] info)
        {
        }

        /// <summary>
        /// Replies null to every query, and HandleInformation ignores incoming data.
        /// </summary>
        public byte[] HandleQuery(string connectIP, int connectPort, byte[] query)
        {
            return null;
        }
    }
}
