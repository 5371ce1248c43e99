// Stands in for the lost row of the UDP listener table (ArrayHolders.ArrayHolder): the local end
// point a UDP listener is bound to.
using System.Net;

namespace Tracing
{
    internal struct ProbeHelper
    {
        public IPEndPoint tag;
    }
}
