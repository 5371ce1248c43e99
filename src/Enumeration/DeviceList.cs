using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Devices;
using Resources3;

namespace Enumeration
{
    /// <summary>
    /// Devices of one category, sorted by friendly name by the constructor.
    /// </summary>
    [DefaultMember("Item")]
    internal class DeviceList : CollectionBase
    {
        public DeviceEntry GetDevice(int index)
        {
            return (DeviceEntry)base.InnerList[index];
        }

        public DeviceList(Guid category)
        {
            EnumerateDevices(category);
        }

        /// <summary>
        /// Exceptions are swallowed. The list keeps entries added before the failure, unsorted, and
        /// the constructor still returns.
        /// </summary>
        private void EnumerateDevices(Guid category)
        {
            object comObject = null;
            SOLTADEX.Engine.DShow.Core.ICreateDevEnum devEnum = null;
            IEnumMoniker iEnumMoniker = null;
            IMoniker[] array = new IMoniker[1];
            try
            {
                Type typeFromCLSID = SOLTADEX.Engine.DShow.Core.ComClasses.GetTypeFromCLSID(u9eqJraxOfi4e2kRH1r.ClassIds.SystemDeviceEnum);
                if (typeFromCLSID == null)
                {
                    throw new ApplicationException(StringTable.GetString(179686));
                }
                comObject = Activator.CreateInstance(typeFromCLSID);
                devEnum = (SOLTADEX.Engine.DShow.Core.ICreateDevEnum)comObject;
                // Any nonzero result, including S_FALSE for a category with no devices, leaves the
                // list empty.
                int num = devEnum.CreateClassEnumerator(ref category, out iEnumMoniker, 0);
                if (num != 0)
                {
                    throw new ApplicationException(StringTable.GetString(179756));
                }
                // Reads one moniker per call until Next fails or yields null. The slot is cleared
                // each pass so finally never releases a moniker twice.
                for (IntPtr zero = IntPtr.Zero; iEnumMoniker.Next(1, array, zero) == 0 && array[0] != null; array[0] = null)
                {
                    DeviceEntry value = new DeviceEntry(array[0]);
                    base.InnerList.Add(value);
                    Marshal.ReleaseComObject(array[0]);
                }
                // Sorts with DeviceEntry.CompareTo, so by friendly name.
                base.InnerList.Sort();
            }
            catch
            {
            }
            finally
            {
                devEnum = null;
                if (comObject != null && Marshal.IsComObject(comObject))
                {
                    Marshal.ReleaseComObject(comObject);
                    comObject = null;
                }
                if (iEnumMoniker != null && Marshal.IsComObject(iEnumMoniker))
                {
                    Marshal.ReleaseComObject(iEnumMoniker);
                    iEnumMoniker = null;
                }
                if (array[0] != null)
                {
                    Marshal.ReleaseComObject(array[0]);
                    array[0] = null;
                }
            }
        }
    }
}
