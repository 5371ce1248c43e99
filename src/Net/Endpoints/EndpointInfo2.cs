// Stands in for the lost row of the UDP endpoint table: the local endpoint, the owning process id
// (kept in Port) and that process's name.
using System.Net;

namespace Net.Endpoints
{
    internal struct EndpointInfo2
    {
        public IPEndPoint EndPoint;
        public int Port;
        public string HostName;
    }
}
