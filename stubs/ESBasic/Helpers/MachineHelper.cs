// Stand-in for the ESBasic library: facts about this machine.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace ESBasic.Helpers
{
    public static class MachineHelper
    {
        private static readonly object counterLock = new object();
        private static PerformanceCounter cpuCounter;
        private static PerformanceCounter memoryCounter;

        /// <summary>The MAC addresses of the physical network interfaces, as "00:1A:2B:3C:4D:5E".</summary>
        public static List<string> GetMacAddress()
        {
            List<string> result = new List<string>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.NetworkInterfaceType == NetworkInterfaceType.Tunnel) continue;
                byte[] bytes = nic.GetPhysicalAddress().GetAddressBytes();
                if (bytes.Length == 0) continue;
                string mac = BitConverter.ToString(bytes).Replace('-', ':');
                if (!result.Contains(mac)) result.Add(mac);
            }
            return result;
        }

        /// <summary>True when the system reports any network connection.</summary>
        public static bool IsNetworkConnected()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>True when some interface other than loopback/tunnel is up and has a gateway.</summary>
        public static bool IsNetworkConnected2()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up) continue;
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.NetworkInterfaceType == NetworkInterfaceType.Tunnel) continue;
                if (nic.GetIPProperties().GatewayAddresses.Count > 0) return true;
            }
            return false;
        }

        /// <summary>Total CPU use in percent and free physical memory in MB.</summary>
        public static void GetPerformanceUsage(out float cpuUsage, out float memoryLeft)
        {
            lock (counterLock)
            {
                if (cpuCounter == null)
                {
                    cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
                    memoryCounter = new PerformanceCounter("Memory", "Available MBytes");
                    cpuCounter.NextValue();
                }
                cpuUsage = cpuCounter.NextValue();
                memoryLeft = memoryCounter.NextValue();
            }
        }
    }
}
