// Stands in for the lost session side of the UDP P2P engine: it reports each reliable UDP
// session it opens or closes.
using ESBasic;
using ESFramework.Engine.Udp.Reliable;
using SessionClose;

namespace SessionServers
{
    internal interface IUdpSessionServer
    {
        event CbGeneric<ISessionClose> UdpSessionOpened;
        event CbGeneric<ISessionClose, SessionClosedCause> UdpSessionClosed;
    }
}
