// The engine's received-message interface: a message header, its body and the end point it came from.
using System.Net;
using Messaging14;

namespace ChannelModels
{
    internal interface IPacket
    {
        IMessage Header { get; }

        byte[] GetBody();

        IPEndPoint GetSourceEndPoint();
    }
}
