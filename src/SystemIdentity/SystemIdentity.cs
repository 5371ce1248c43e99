using System;
using System.Collections.Generic;
using ESBasic.Helpers;
using ESFramework;

namespace SystemIdentity
{
    internal static class SystemIdentity
    {
        internal static object ipAddress;
        internal static object macAddress;
        internal static object identifier;
        internal static int randomSeed;

        static SystemIdentity()
        {
            InitializeRuntime();
            InitializeDependencies();
            // Defaults are set before the try because exceptions are swallowed, so any field after
            // a failing step keeps its empty or zero value.
            ipAddress = "";
            macAddress = "";
            identifier = "";
            randomSeed = 0;
            try
            {
                Random random = new Random();
                // The upper bound is exclusive, so the seed lies in 1000000..4999999.
                randomSeed = random.Next(1000000, 5000000);
                IList<string> macAddresses = MachineHelper.GetMacAddress();
                // Only the first address is kept. A null or empty list leaves the empty string.
                if (macAddresses != null && macAddresses.Count > 0)
                {
                    macAddress = macAddresses[0];
                }
                ipAddress = NetworkHelper.GetFirstIP();
                if (ipAddress == null)
                {
                    ipAddress = NetworkHelper.GetFirstIP();
                }
                identifier = string.Concat(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.FriendlyName);
            }
            catch (Exception)
            {
            }
        }

        internal static void InitializeRuntime()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        internal static void InitializeDependencies()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
