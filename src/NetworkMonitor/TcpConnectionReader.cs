using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

using ArrayHolders;
using Client.Model;
using Net.Endpoints;
using PacketHeaders;
using QTHelperSvrClient;
using Records.Groups;

namespace NetworkMonitor
{
    /// <summary>
    /// Keeps the most recently loaded copy of each table in a public field; each Load method
    /// replaces only its own field.
    /// </summary>
    internal class TcpConnectionReader
    {
        public Storage3.SlotBuffer udpEndpointTable;
        public TcpTable tcpTable;
        public GroupRecord tcpConnectionTable;
        public HeaderFields tcpListenerTable;
        public ArrayHolder udpListenerTable;
        public SlotEntry tcpEndpointTable;

        public void LoadTcpTable()
        {
            tcpTable = default(TcpTable);
            NativeMethods2.FillTcpTable(ref tcpTable);
        }

        public void LoadTcpConnections()
        {
            // Each row is six 4-byte fields: state, local address, local port, remote address,
            // remote port and process id, so 6 * 4 = 24 bytes.
            int rowSize = 24;
            int bufferSize = 100000;
            IntPtr buffer = Marshal.AllocHGlobal(bufferSize);
            int result = NativeMethods2.GetExtendedTcpTable(ref buffer, true, NativeMethods2.GetAddressFamily(), 0, 2);
            if (result != 0)
            {
                Marshal.FreeHGlobal(buffer);
                return;
            }

            // The first call only supplies the row count, so its buffer is freed before the second
            // buffer is sized.
            int rowCount = Marshal.ReadInt32(buffer);
            Marshal.FreeHGlobal(buffer);
            buffer = IntPtr.Zero;

            // The buffer holds a 4-byte count header plus the rows, so 10 rows need 10 * 24 + 4 =
            // 244 bytes.
            bufferSize = rowCount * rowSize + 4;
            // The table is reset here, so if the second call fails it stays empty rather than
            // keeping the previous rows.
            tcpConnectionTable = default(GroupRecord);
            buffer = Marshal.AllocHGlobal(bufferSize);
            result = NativeMethods2.GetExtendedTcpTable(ref buffer, true, NativeMethods2.GetAddressFamily(), 0, 2);
            if (result != 0)
            {
                Marshal.FreeHGlobal(buffer);
                return;
            }

            IntPtr ptr = buffer;
            int offset = 0;
            rowCount = Marshal.ReadInt32(ptr);
            tcpConnectionTable.GroupId = rowCount;
            tcpConnectionTable.Members = new TcpConnectionRow[rowCount];
            offset += 4;
            // Skips the 4-byte count header so that ptr points at the first row.
            ptr = new IntPtr(ptr.ToInt64() + offset);

            for (int i = 0; i < rowCount; i++)
            {
                int state = Marshal.ReadInt32(ptr);
                tcpConnectionTable.Members[i].StateName = TCPUDPUtils.StateToStr(state);
                tcpConnectionTable.Members[i].State = state;
                ptr = new IntPtr(ptr.ToInt64() + 4);

                uint localAddress = (uint)Marshal.ReadInt32(ptr);
                ptr = new IntPtr(ptr.ToInt64() + 4);
                uint localPort = (uint)Marshal.ReadInt32(ptr);
                ptr = new IntPtr(ptr.ToInt64() + 4);
                tcpConnectionTable.Members[i].LocalEndPoint = new IPEndPoint(localAddress, TCPUDPUtils.ConvertPort(localPort));

                uint remoteAddress = (uint)Marshal.ReadInt32(ptr);
                ptr = new IntPtr(ptr.ToInt64() + 4);
                uint remotePort = 0;
                // A zero remote address leaves the remote port at 0 instead of converting the
                // stored value.
                if (remoteAddress != 0)
                {
                    remotePort = (uint)Marshal.ReadInt32(ptr);
                    remotePort = TCPUDPUtils.ConvertPort(remotePort);
                }
                // The pointer moves past the remote port field in both cases, which keeps every
                // row at 24 bytes.
                ptr = new IntPtr(ptr.ToInt64() + 4);
                tcpConnectionTable.Members[i].RemoteEndPoint = new IPEndPoint(remoteAddress, (int)remotePort);

                tcpConnectionTable.Members[i].ProcessId = Marshal.ReadInt32(ptr);
                tcpConnectionTable.Members[i].ProcessName = TCPUDPUtils.GetProcessNameByPID(tcpConnectionTable.Members[i].ProcessId);
                ptr = new IntPtr(ptr.ToInt64() + 4);
            }

            // Every row has been copied into managed objects by now. Every return path frees the
            // unmanaged buffer.
            Marshal.FreeHGlobal(buffer);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// Takes a fresh snapshot on each call and stores nothing in this class.
        /// </summary>
        public TcpConnectionInformation[] GetTcpConnections()
        {
            IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
            return properties.GetActiveTcpConnections();
        }

        public IPEndPoint[] GetUdpListeners()
        {
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();
        }

        public IPEndPoint[] GetTcpListeners()
        {
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners();
        }

        public void LoadUdpEndpoints()
        {
            // Starts with a 20000-byte buffer and retries once with the size reported by the first
            // call. If both calls fail, udpEndpointTable keeps its previous value.
            byte[] buffer = new byte[20000];
            int size = 20000;
            int result = NativeMethods2.GetTcpTable(buffer, out size, true);
            if (result != 0)
            {
                buffer = new byte[size];
                result = NativeMethods2.GetTcpTable(buffer, out size, true);
                if (result != 0)
                {
                    return;
                }
            }

            udpEndpointTable = default(Storage3.SlotBuffer);
            int offset = 0;
            udpEndpointTable.Capacity = BitConverter.ToInt32(buffer, offset);
            // Rows start after the 4-byte header.
            offset += 4;
            udpEndpointTable.Items = new Fixtures.Carrier[udpEndpointTable.Capacity];

            for (int i = 0; i < udpEndpointTable.Capacity; i++)
            {
                int state = Convert.ToInt32(buffer[offset]);
                udpEndpointTable.Items[i].payload = TCPUDPUtils.StateToStr(state);
                udpEndpointTable.Items[i].counter = state;
                offset += 4;
                // BufferToIPEndPoint advances offset, so the source must be read before the target
                // to follow the row order.
                udpEndpointTable.Items[i].source = TCPUDPUtils.BufferToIPEndPoint(buffer, ref offset, false);
                udpEndpointTable.Items[i].target = TCPUDPUtils.BufferToIPEndPoint(buffer, ref offset, true);
            }
        }

        public void LoadTcpListeners()
        {
            tcpListenerTable = default(HeaderFields);
            NativeMethods2.FillTcpListenerTable(ref tcpListenerTable);
        }

        public void LoadUdpListeners()
        {
            byte[] buffer = new byte[20000];
            int size = 20000;
            int result = NativeMethods2.GetUdpTable(buffer, out size, true);
            if (result != 0)
            {
                buffer = new byte[size];
                result = NativeMethods2.GetUdpTable(buffer, out size, true);
                if (result != 0)
                {
                    return;
                }
            }

            udpListenerTable = default(ArrayHolder);
            int offset = 0;
            udpListenerTable.Count = BitConverter.ToInt32(buffer, offset);
            offset += 4;
            udpListenerTable.Items = new Tracing.ProbeHelper[udpListenerTable.Count];

            for (int i = 0; i < udpListenerTable.Count; i++)
            {
                udpListenerTable.Items[i].tag = TCPUDPUtils.BufferToIPEndPoint(buffer, ref offset, false);
            }
        }

        public void LoadTcpEndpoints()
        {
            // Each row is three 4-byte fields: local address, local port and process id, so 5 rows
            // need 5 * 12 + 4 = 64 bytes.
            int rowSize = 12;
            int bufferSize = 100000;
            IntPtr buffer = Marshal.AllocHGlobal(bufferSize);
            int result = NativeMethods2.GetExtendedUdpTable(ref buffer, true, NativeMethods2.GetAddressFamily(), 0, 2);
            if (result != 0)
            {
                Marshal.FreeHGlobal(buffer);
                return;
            }

            int rowCount = Marshal.ReadInt32(buffer);
            Marshal.FreeHGlobal(buffer);
            buffer = IntPtr.Zero;

            bufferSize = rowCount * rowSize + 4;
            tcpEndpointTable = default(SlotEntry);
            buffer = Marshal.AllocHGlobal(bufferSize);
            result = NativeMethods2.GetExtendedUdpTable(ref buffer, true, NativeMethods2.GetAddressFamily(), 0, 2);
            if (result != 0)
            {
                Marshal.FreeHGlobal(buffer);
                return;
            }

            IntPtr ptr = buffer;
            int offset = 0;
            rowCount = Marshal.ReadInt32(ptr);
            tcpEndpointTable.SlotIndex = rowCount;
            tcpEndpointTable.Entries = new EndpointInfo2[rowCount];
            offset += 4;
            ptr = new IntPtr(ptr.ToInt64() + offset);

            for (int i = 0; i < rowCount; i++)
            {
                uint localAddress = (uint)Marshal.ReadInt32(ptr);
                ptr = new IntPtr(ptr.ToInt64() + 4);
                uint localPort = (uint)Marshal.ReadInt32(ptr);
                ptr = new IntPtr(ptr.ToInt64() + 4);
                tcpEndpointTable.Entries[i].EndPoint = new IPEndPoint(localAddress, TCPUDPUtils.ConvertPort(localPort));

                // The third field is the owning process id. It is stored in Port and used to look
                // up the process name.
                tcpEndpointTable.Entries[i].Port = Marshal.ReadInt32(ptr);
                tcpEndpointTable.Entries[i].HostName = TCPUDPUtils.GetProcessNameByPID(tcpEndpointTable.Entries[i].Port);
                ptr = new IntPtr(ptr.ToInt64() + 4);
            }

            Marshal.FreeHGlobal(buffer);
            ptr = IntPtr.Zero;
        }
    }
}
