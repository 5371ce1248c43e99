using System;
using System.Collections.Generic;
using ESBasic.Helpers;
using System.Security.Cryptography;
using System.Management;
using System.Runtime.CompilerServices;

namespace Machine.Fingerprint
{
    /// <summary>
    /// Collects machine details once, on first use of the class. The fields are typed object, so
    /// readers must cast them.
    /// </summary>
    static class MachineProfile
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MachineProfile()
        {
            IList<string> macAddresses = null;
            RunStaticInitC();
            RunStaticInitD();
            // Defaults are set before the try so that a failure leaves empty strings and zero
            // instead of nulls.
            SystemId = "";
            PrimaryMacAddress = "";
            AppLocation = "";
            RandomSeed = 0;
            // An exception stops the remaining steps and is swallowed. Fields set before the
            // failing step keep their values, and later ones keep the defaults.
            try
            {
                Random random = new Random();
                // The upper bound is exclusive, so the value lies from 1000000 to 4999999.
                RandomSeed = random.Next(1000000, 5000000);
                macAddresses = ESBasic.Helpers.MachineHelper.GetMacAddress();
                // Only the first address is kept. A null or empty list leaves the empty default.
                if (macAddresses != null && macAddresses.Count > 0)
                {
                    PrimaryMacAddress = macAddresses[0];
                }
                SystemId = (GetSystemIdentifier());
                // Retried once. If both calls return null, the field stays null.
                if (SystemId == null)
                {
                    SystemId = (GetSystemIdentifier());
                }
                // BaseDirectory normally ends with a separator, so plain concatenation gives a
                // full file path, such as "C:\App\" plus "App.exe".
                AppLocation = ((((AppDomain.CurrentDomain)).BaseDirectory) + (((AppDomain.CurrentDomain)).FriendlyName));
            }
            catch (Exception ex)
            {
            }
        }

        #region qwert

        internal static object SystemId;
        internal static object PrimaryMacAddress;
        internal static object AppLocation;
        internal static int RandomSeed;
        #endregion

        #region cf
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticInitC()
        {
            Bootstrap5.StartupHelper.Run2();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticInitD()
        {
            Startup4.StartupHelper.XQvSiqF3AZi();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRandomInt(object random, int minValue, int maxValue)
        {
            return ((Random)random).Next(minValue, maxValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((ICollection<string>)collection).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSystemIdentifier()
        {
            return (Networking.Utilities.NetworkHelper2.GetLocalIPAddress());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentDomain()
        {
            return (AppDomain.CurrentDomain);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseDirectory(object domain)
        {
            return (((AppDomain)domain).BaseDirectory);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFriendlyName(object domain)
        {
            return (((AppDomain)domain).FriendlyName);
        }
        /// <summary>
        /// No separator is inserted between the two parts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatPaths(object first, object second)
        {
            return (string.Concat((string)first, (string)second));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrueFlag()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalseFlag()
        {
            return (false);
        }
        #endregion
    }
}
