using System;
using System.Collections.Generic;

using ESBasic.Helpers;
using ESFramework;

namespace Runtime
{
    /// <summary>
    /// Identity of the running instance: local IP, MAC address and an instance key.
    /// </summary>
    internal static class RuntimeIdentity
    {
        internal static object localIp = "";
        internal static object macAddress = "";
        internal static object instanceKey = "";
        internal static int instanceNumber = 0;

        /// <summary>
        /// An exception silently skips all remaining steps, so those fields keep their initial
        /// values.
        /// </summary>
        static RuntimeIdentity()
        {
            try
            {
                Random random = new Random();
                // The upper bound is exclusive, giving 1000000 to 4999999.
                instanceNumber = random.Next(1000000, 5000000);

                IList<string> macList = MachineHelper.GetMacAddress();
                if (macList != null && macList.Count > 0)
                {
                    macAddress = macList[0];
                }

                localIp = NetworkHelper.GetFirstIP();
                if (localIp == null)
                {
                    localIp = NetworkHelper.GetFirstIP();
                }

                // Base directory and domain friendly name are joined with no separator.
                instanceKey = AppDomain.CurrentDomain.BaseDirectory + AppDomain.CurrentDomain.FriendlyName;
            }
            catch (Exception)
            {
            }
        }
    }
}
