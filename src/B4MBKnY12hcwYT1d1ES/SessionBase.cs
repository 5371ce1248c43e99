// Stands in for the lost interface of the host a server transport asks before it hands a
// received message on (the renamed twin of ESFramework.Server.IServerHost).
using System.Net;
using ChannelModels;
using hElZLiYPUlBM6wl8Otn;

namespace B4MBKnY12hcwYT1d1ES
{
    internal interface SessionBase
    {
        /// <summary>False drops the message (for example anything but logon and heartbeat before logon).</summary>
        bool IsMessageValid(IPEndPoint endPoint, ChannelRequestType requestType, IPacket packet);
    }
}
