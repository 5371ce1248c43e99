// Stands in for the lost contract of a UDP session layer as the UDP engines see it: whether the
// link to an end point is still busy sending.
using System.Net;

namespace zGlb6YLxr2WlKke6g8l
{
    internal interface ConnectionStatus
    {
        bool imethod_2(IPEndPoint endPoint);
    }
}
