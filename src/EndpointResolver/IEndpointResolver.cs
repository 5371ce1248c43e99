using System.Net;

namespace EndpointResolver
{
    internal interface IEndpointResolver
    {
        /// <summary>
        /// Maps a remote endpoint and the bytes received from it to a peer connection.
        /// </summary>
        PeerNetworking.PeerConnection Resolve(IPEndPoint arg0, byte[] arg1);
    }
}
