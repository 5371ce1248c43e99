using System.Net;

namespace ESFramework.Engine.Udp.Reliable
{
    // Own engine type, written from its callers: looks up the state of the reliable UDP session
    // to an endpoint (null when there is none).
    public interface IUdpSessionStateViewer
    {
        OutUdpSessionState GetOutUdpSessionState(IPEndPoint remoteEndPoint);
    }
}
