using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Text.RegularExpressions;

namespace Networking.Utilities
{
    internal static class NetworkHelper2 
    {
		/// <summary>
		/// Returns the smallest IPv4 MTU over every unicast address of every interface. It starts
		/// at 65535, so with no IPv4 properties anywhere the result is 65535.
		/// </summary>
		public static ushort GetMinimumMtu()
		{
			try
			{
				int mtu = ushort.MaxValue;
				foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
				{
					IPInterfaceProperties card = ni.GetIPProperties();
					// The IPv4 properties belong to the card, not the address, so each address
					// re-reads the same MTU; Math.Min gives the same result for repeats.
					foreach (UnicastIPAddressInformation address in card.UnicastAddresses)
					{
						// some virtual adapters give no IPv4 properties here.
						IPv4InterfaceProperties pro = card.GetIPv4Properties();
						if (pro == null)
							continue;
						mtu = Math.Min(mtu, pro.Mtu);
					}
				}
				// The cast cannot truncate, because mtu never rises above its start of 65535.
				return (ushort)mtu;
			}
			catch (Exception ex)
			{
				// If enumerating interfaces throws, this falls back to 576, the datagram size
				// every IPv4 host must accept.
				return 576;
			}
		}

        /// <summary>
        /// Get the address list of local PC .
        /// </summary>
        /// <returns></returns>
        public static List<string> GetLocalAddresses()
        {
            List<string> localAddress = new List<string>();
            // Order follows Dns.GetHostAddresses, and addresses of both families can appear.
            IPAddress[] addressList = Dns.GetHostAddresses(Dns.GetHostName());
            foreach (IPAddress address in addressList)
            {
                localAddress.Add(address.ToString());
            }
            return localAddress;
        }

        /// <summary>
        /// Get the SpecifyFamily Address list of local PC .
        /// </summary>
        /// <param name="family">IP Version</param>
        /// <returns></returns>
        public static List<string> GetLocalAddressesByFamily(AddressFamily family)
        {
            List<string> localAddress = new List<string>();
            IPAddress[] addressList = Dns.GetHostAddresses(Dns.GetHostName());
            foreach (IPAddress address in addressList)
            {
                if (address.AddressFamily == family)
                {
                    localAddress.Add(address.ToString());
                }
            }
            return localAddress;
        }

        /// <summary>
        /// Get the first address of local PC .
        /// </summary>
        /// <returns></returns>
        public static String GetLocalIPAddress()
        {
            List<string> localAddress = GetLocalAddresses();
             // Returns null when resolution gives no address; the first entry may be IPv6.
             return  localAddress.Count > 0 ? localAddress[0] : null;
        }

        #region  network stream utils

        /// <summary>
        /// Get all buffer wihin the specify buffer length
        /// </summary>
        /// <param name="stream">stream</param>
        /// <param name="readLength">Buffer Length</param>
        /// <returns>buffer</returns>
        public static Byte[] ReadStreamBytes(object stream, int readLength)
        {
            // A readLength of zero returns an empty array without reading.
            Byte[] tempReadBuffer = new Byte[readLength];
            CopyStream(stream, tempReadBuffer, 0, readLength);
            return tempReadBuffer;
        }

        /// <summary>
        /// Read Data from the specified stream to the specified buffer
        /// </summary>
        /// <param name="pstream">stream</param>
        /// <param name="pDes">target buffer</param>
        /// <param name="pOffset">the buffer start offset</param>
        /// <param name="pReadlength">the buffer read length</param>
        public static void CopyStream(object pstream, object pDes, int pOffset, int pReadlength)
        {
            int iRecived = 0;
            int iTotal = 0;
            int iPosition = pOffset;
            // Stream.Read may return fewer bytes than asked, so this loops until pReadlength bytes
            // are in. Each call asks only for the remainder, so it never writes past pOffset +
            // pReadlength.
            while (iTotal < pReadlength)
            {
                // pstream must be a Stream and pDes a byte[]; anything else throws
                // InvalidCastException.
                Stream mstream = (Stream)pstream;
                iRecived = mstream.Read((Byte[])pDes, iPosition, pReadlength - iTotal);
                // Zero means the stream ended early; bytes already read stay in the buffer.
                if (iRecived == 0)
                    throw new IOException(Resources3.StringTable.GetString(194682));
                iPosition += iRecived;
                iTotal += iRecived;
            }
        }

        #endregion

        #region  Network Server Utils

        /// <summary>
        /// Check whether the value matches the predefined pattern
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool MatchesPattern(object value)
        {
            return Regex.IsMatch((string)value, Resources3.StringTable.GetString(194742));
        }
        #endregion
    }
}
