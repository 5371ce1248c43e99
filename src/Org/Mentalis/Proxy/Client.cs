using System.Net;

namespace Org.Mentalis.Proxy
{
    /// <summary>
    /// size counts the valid bytes in buf, and issend marks the direction of the data.
    /// </summary>
    public delegate void ClientReceiveDataCallback(IPEndPoint LocalEndPoint, IPEndPoint RemoteEndPoint, byte[] buf, int size, bool issend);
}
