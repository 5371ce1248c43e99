// Stands in for the lost contract of a UDP session layer that can tell whether the link to an end
// point is still busy sending, and report the state of the session to it and its closing.
using System.Net;
using ESBasic;
using Sessions;

namespace KGDZCOert9NXtG60hVw
{
    internal interface BusyCheckableChannel
    {
        bool ChannelIsBusy(IPEndPoint endPoint);

        SessionState GetUdpSessionState(IPEndPoint endPoint);

        bool SecurityLogEnabled { set; }

        void CloseUdpSession(IPEndPoint endPoint);

        void CloseAllUdpSession();

        event CbGeneric<IPEndPoint, kxkwKNPyariEbNLd7Gf.ConnectionState> UdpSessionClosed;
    }
}
