using System;
using System.Text;
using System.Management;
using System.Runtime.CompilerServices;

namespace Hardware.Licensing
{
    /// <summary>
    /// Builds an expected key from characters of two hardware-derived strings and compares it with
    /// the supplied key. Any failure counts as an invalid key.
    /// </summary>
    static class LicenseValidator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Validate(object key)
        {
            // Every exception ends in false, so a null board serial, a non-string key or an index
            // out of range rejects the key instead of propagating.
            try
            {
                string boardId = ((string)GetBoardId());
                string cpuId = ((string)(GetCpuId()));
                // Short values are replaced by fixed strings from the string table. A real value
                // that passes is at least eight characters long, so index 6 below is in range.
                if (boardId.Length < 8)
                {
                    boardId = Resources3.StringTable.GetString(203336);
                }
                if (cpuId.Length < 8)
                {
                    cpuId = Resources3.StringTable.GetString(203358);
                }
                // Example: a 12-character board value gives positions 4, 8 and 10, and a
                // 12-character second value gives 6, 10 and 3. The fixed middle string sits
                // between the two groups. Changing any index or the order invalidates every issued
                // key.
                string expected = "";
                expected += boardId[boardId.Length / 3];
                expected += boardId[boardId.Length * 2 / 3];
                expected += boardId[boardId.Length - 2];
                expected += Resources3.StringTable.GetString(36492);
                expected += cpuId[6];
                expected += cpuId[cpuId.Length - 2];
                expected += cpuId[3];
                // The comparison is ordinal and case-sensitive. A null key never matches because
                // expected is never null.
                return StringEquals(expected, key);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the trimmed property of the first result only. It returns null when the query
        /// yields no rows and empty on any error, and Validate treats null as a failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string QueryBoardSerial()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(Resources3.StringTable.GetString(203396));
                string serial = null;
                using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator())
                {
                    if (enumerator.MoveNext())
                    {
                        ManagementObject item = (ManagementObject)enumerator.Current;
                        // A null property value throws here, and the method then returns empty.
                        serial = (item[Resources3.StringTable.GetString(37138)]).ToString().Trim();
                    }
                }
                return serial;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Joins a property of every instance whose boolean property is true, in enumeration order
        /// and with no separator. The result is empty when none qualify or on any error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string QueryCpuId()
        {
            try
            {
                string result = "";
                ManagementClass managementClass = new ManagementClass(Resources3.StringTable.GetString(36870));
                ManagementObjectCollection instances = managementClass.GetInstances();
                foreach (ManagementObject item in instances)
                {
                    // The cast throws when the flag property is null, which discards the values
                    // already gathered and returns empty.
                    if ((bool)item[Resources3.StringTable.GetString(36940)])
                    {
                        result = result + (item[Resources3.StringTable.GetString(203466)]).ToString();
                    }
                }
                return result;
            }
            catch
            {
                return "";
            }
        }

        #region NONCRITICAL STUFF
        /// <summary>
        /// Runs both startup helpers before any member of this class is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LicenseValidator()
        {
            RunStaticInitA();
            RunStaticInitB();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoardId()
        {
            return (QueryBoardSerial());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCpuId()
        {
            return (QueryCpuId());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }
        /// <summary>
        /// Throws when the index is out of range, since there is no bounds check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object text, int index)
        {
            return ((string)text)[index];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        /// <summary>
        /// Throws InvalidCastException when either argument is not a string, so callers rely on a
        /// surrounding catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return (false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunSearchQuery(object searcher)
        {
            return ((ManagementObjectSearcher)searcher).Get();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((ManagementObjectCollection)collection).GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWmiProperty(object item, object propertyName)
        {
            return ((ManagementBaseObject)item)[(string)propertyName];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManagementInstances(object managementClass)
        {
            return ((ManagementClass)managementClass).GetInstances();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticInitA()
        {
            Bootstrap5.StartupHelper.Run2();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticInitB()
        {
            Startup4.StartupHelper.XQvSiqF3AZi();
        }
        #endregion
    }
}
