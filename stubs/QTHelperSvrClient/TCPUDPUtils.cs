// Stands in for QTHelperSvrClient's TCP/UDP table helpers: endpoint ordering and the connection
// record they fill.
using System.Net;

namespace QTHelperSvrClient
{
    public enum Protocol
    {
        TCP,
        UDP
    }

    // One entry of a connection listing: protocol, local and remote endpoint, owning process id.
    public class ConnectionInfo
    {
        private readonly Protocol protocol;
        private readonly IPEndPoint localEndPoint;
        private readonly IPEndPoint remoteEndPoint;
        private readonly int processId;

        public ConnectionInfo(Protocol protocol, IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, int processId)
        {
            this.protocol = protocol;
            this.localEndPoint = localEndPoint;
            this.remoteEndPoint = remoteEndPoint;
            this.processId = processId;
        }

        public Protocol cCFVj0SQ1N() { return protocol; }
        public object LtkVR6CSfX() { return localEndPoint; }
        public object yc1VkugbG3() { return remoteEndPoint; }
        public int FVeVf0kegZ() { return processId; }
    }

    public static class TCPUDPUtils
    {
        // Orders by address bytes, then by port; a null endpoint sorts first.
        public static int CompareIPEndPoints(IPEndPoint a, IPEndPoint b)
        {
            if (a == null || b == null)
            {
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            }
            byte[] x = a.Address.GetAddressBytes();
            byte[] y = b.Address.GetAddressBytes();
            int result = x.Length - y.Length;
            for (int i = 0; result == 0 && i < x.Length; i++)
            {
                result = x[i] - y[i];
            }
            return result != 0 ? result : a.Port - b.Port;
        }
    }
}
