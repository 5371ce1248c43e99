namespace ConnectionOrdering
{
    using System.Collections.Generic;
    using System.Net;
    using QTHelperSvrClient;
    using System.Runtime.CompilerServices;
    using Bootstrap5;

    /// <summary>
    /// Orders by first endpoint, second endpoint, number, then protocol; fully equal entries return
    /// zero.
    /// </summary>
    internal class ConnectionComparer : IComparer<ConnectionInfo>
    {
        public ConnectionComparer()
        {
            StartupHelper.Run2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int CompareConnections(ConnectionInfo a, ConnectionInfo b)
        {
            int num = TCPUDPUtils.CompareIPEndPoints((IPEndPoint) a.LtkVR6CSfX(), (IPEndPoint) b.LtkVR6CSfX());
            if (num != 0)
            {
                return num;
            }
            // The second endpoint is compared only when both entries are TCP; mixed or non-TCP
            // pairs fall through to the numeric comparison.
            if (a.cCFVj0SQ1N() == Protocol.TCP && b.cCFVj0SQ1N() == Protocol.TCP)
            {
                num = TCPUDPUtils.CompareIPEndPoints((IPEndPoint) a.yc1VkugbG3(), (IPEndPoint) b.yc1VkugbG3());
                if (num != 0)
                {
                    return num;
                }
            }
            num = a.FVeVf0kegZ() - b.FVeVf0kegZ();
            if (num != 0)
            {
                return num;
            }
            if (a.cCFVj0SQ1N() == b.cCFVj0SQ1N())
            {
                return 0;
            }
            // Entries matching on every earlier key but differing in protocol sort TCP first.
            if (a.cCFVj0SQ1N() == Protocol.TCP)
            {
                return -1;
            }
            return 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(ConnectionInfo a, ConnectionInfo b)
        {
            return this.CompareConnections(a, b);
        }
    }
}
