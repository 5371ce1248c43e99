// Stands in for QTHelperSvrClient's TCP/UDP table helpers: state names, port byte order,
// endpoint parsing and ordering, process names, and the row/connection records they fill.
using System;
using System.Diagnostics;
using System.Net;

namespace QTHelperSvrClient
{
    public enum Protocol
    {
        TCP,
        UDP
    }

    public struct TcpConnectionRow
    {
        public int State;
        public string StateName;
        public IPEndPoint LocalEndPoint;
        public IPEndPoint RemoteEndPoint;
        public int ProcessId;
        public string ProcessName;
    }

    public struct TcpTable
    {
        public TcpConnectionRow[] Rows;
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
        private static readonly string[] StateNames =
        {
            "UNKNOWN", "CLOSED", "LISTEN", "SYN_SENT", "SYN_RCVD", "ESTABLISHED", "FIN_WAIT1",
            "FIN_WAIT2", "CLOSE_WAIT", "CLOSING", "LAST_ACK", "TIME_WAIT", "DELETE_TCB"
        };

        // The name of a TCP table state value (1 = CLOSED ... 12 = DELETE_TCB).
        public static string StateToStr(int state)
        {
            return state > 0 && state < StateNames.Length ? StateNames[state] : StateNames[0];
        }

        // A port as stored in the tables (network byte order in the low 16 bits) to host order.
        public static ushort ConvertPort(uint port)
        {
            return (ushort)(((port & 0xFF) << 8) | ((port >> 8) & 0xFF));
        }

        public static string GetProcessNameByPID(int processId)
        {
            try
            {
                return Process.GetProcessById(processId).ProcessName;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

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

        // Reads a 4-byte IPv4 address and a 4-byte port field (network byte order) at offset and
        // moves offset past both. A remote endpoint with address 0 gets port 0.
        public static IPEndPoint BufferToIPEndPoint(byte[] buffer, ref int offset, bool isRemote)
        {
            long address = BitConverter.ToUInt32(buffer, offset);
            int port = (buffer[offset + 4] << 8) | buffer[offset + 5];
            offset += 8;
            if (isRemote && address == 0)
            {
                port = 0;
            }
            return new IPEndPoint(address, port);
        }
    }
}
