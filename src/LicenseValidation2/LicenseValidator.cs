using System;
using System.Management;
using System.Runtime.CompilerServices;
using ESBasic.Security;

namespace LicenseValidation2
{
    static class LicenseValidator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsValidLicense(object licenseKey)
        {
            string fingerprint = "";
            try
            {
                string serial = ReadFirstWmiValue();
                string macAddresses = ReadAllWmiValues();
                if (serial.Length < 8)
                {
                    serial = Resources3.StringTable.GetString(203336);
                }
                if (macAddresses.Length < 8)
                {
                    macAddresses = Resources3.StringTable.GetString(203358);
                }

                fingerprint += serial[serial.Length / 3];
                fingerprint += serial[serial.Length * 2 / 3];
                fingerprint += serial[serial.Length - 2];
                fingerprint += Resources3.StringTable.GetString(36492);
                fingerprint += macAddresses[6];
                fingerprint += macAddresses[macAddresses.Length - 2];
                fingerprint += macAddresses[3];

                return SecurityHelper.MD5String(fingerprint) == (string)licenseKey;
            }
            catch
            {
                return false;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string ReadFirstWmiValue()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(Resources3.StringTable.GetString(203396));
                string result = null;
                using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator())
                {
                    if (enumerator.MoveNext())
                    {
                        ManagementObject item = (ManagementObject)enumerator.Current;
                        result = item[Resources3.StringTable.GetString(37138)].ToString().Trim();
                    }
                }
                return result;
            }
            catch
            {
                return "";
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string ReadAllWmiValues()
        {
            try
            {
                string MacAddress = "";
                ManagementClass mc = new ManagementClass(Resources3.StringTable.GetString(36870));
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject item in moc)
                {
                    if (!(bool)item[Resources3.StringTable.GetString(36940)])
                    {
                        continue;
                    }
                    MacAddress = string.Concat(MacAddress, item[Resources3.StringTable.GetString(203466)].ToString());
                }
                return MacAddress;
            }
            catch
            {
                return "";
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LicenseValidator()
        {
            RunCoreInit();
            RunLicenseInit();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunCoreInit()
        {
            Bootstrap5.StartupHelper.Run2();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunLicenseInit()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
