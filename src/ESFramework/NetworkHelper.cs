using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ESFramework
{
    // Own engine helper, written from its callers: blocking stream reads and local address lookups.
    public static class NetworkHelper
    {
        /// <summary>
        /// Reads exactly size bytes into buffer at offset; throws IOException when the peer closes first.
        /// </summary>
        public static void ReceiveData(NetworkStream stream, byte[] buffer, int offset, int size)
        {
            int done = 0;
            while (done < size)
            {
                int n = stream.Read(buffer, offset + done, size - done);
                if (n <= 0)
                {
                    throw new IOException("The remote side closed the connection.");
                }
                done += n;
            }
        }

        public static byte[] ReceiveData(NetworkStream stream, int size)
        {
            byte[] buffer = new byte[size];
            ReceiveData(stream, buffer, 0, size);
            return buffer;
        }

        /// <summary>
        /// First IPv4 address of this host, or the loopback address when there is none.
        /// </summary>
        public static string GetFirstIP()
        {
            List<string> list = GetLocalIPs(AddressFamily.InterNetwork);
            return list.Count > 0 ? list[0] : IPAddress.Loopback.ToString();
        }

        /// <summary>
        /// The addresses of this host in the given family.
        /// </summary>
        public static List<string> GetLocalIPs(AddressFamily family)
        {
            List<string> list = new List<string>();
            foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (address.AddressFamily == family && !IPAddress.IsLoopback(address))
                {
                    list.Add(address.ToString());
                }
            }
            if (list.Count == 0)
            {
                list.Add(family == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Loopback.ToString() : IPAddress.Loopback.ToString());
            }
            return list;
        }

        /// <summary>
        /// True when the text is an IP address (as opposed to a host name).
        /// </summary>
        public static bool IsIPAddress(string host)
        {
            IPAddress address;
            return host != null && IPAddress.TryParse(host, out address);
        }
    }
}
