// Stands in for the lost row of the endpoint table the network monitor reads: the state as text
// and as a number, and the local and remote endpoints.
using System.Net;

namespace Fixtures
{
    internal struct Carrier
    {
        public string payload;
        public int counter;
        public IPEndPoint source;
        public IPEndPoint target;
    }
}
