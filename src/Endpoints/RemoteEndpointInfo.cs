using System.Net;

namespace Endpoints
{
    /// <summary>
    /// Value type: copies are independent, and a default instance has a null Endpoint and Label.
    /// </summary>
    internal struct RemoteEndpointInfo
    {
        public IPEndPoint Endpoint;
        public int Number;
        public string Label;
    }
}
