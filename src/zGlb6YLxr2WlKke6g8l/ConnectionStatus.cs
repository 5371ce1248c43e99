// Stands in for the lost contract of a UDP session layer as the UDP engines see it: whether the
// link to an end point is still busy sending, opening and closing sessions to end points, and
// whether an end point is reached through a P2P tunnel.
using System.Net;

namespace zGlb6YLxr2WlKke6g8l
{
    internal interface ConnectionStatus
    {
        bool IsChannelBusy(IPEndPoint endPoint);

        void Connect(IPEndPoint endPoint);

        void SendDisconnect(IPEndPoint endPoint);

        void CloseAllSessions();

        bool IsP2PTunnelIPE(IPEndPoint endPoint);
    }
}
