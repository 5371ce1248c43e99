using System.Net;
using Gd2hs95etX3hlMJpr7p;
using PacketContract;

namespace ESFramework.Server
{
    // Own engine type, written from its callers: the server engine a listener asks before it
    // hands a received message on.
    internal interface IServerHost
    {
        /// <summary>
        /// False drops the message (for example anything but logon and heartbeat before logon).
        /// </summary>
        bool AllowMessage(IPEndPoint remoteEndPoint, ConnectionState state, IPacketContract message);
    }
}
