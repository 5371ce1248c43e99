// Stands in for COM class creation of the DirectShow system device enumerator: creating a COM
// object aborts Mono, so the device list gets a managed enumerator that finds no device.
using System;
using System.Runtime.InteropServices.ComTypes;

namespace SOLTADEX.Engine.DShow.Core
{
    public static class ComClasses
    {
        // A managed stand-in type for the classes that have one; null for every other CLSID.
        public static Type GetTypeFromCLSID(Guid clsid)
        {
            return clsid == u9eqJraxOfi4e2kRH1r.ClassIds.SystemDeviceEnum ? typeof(SystemDeviceEnum) : null;
        }
    }

    public class SystemDeviceEnum : ICreateDevEnum
    {
        // No category has a device here: S_FALSE and no enumerator, as for an empty category.
        public int CreateClassEnumerator(ref Guid category, out IEnumMoniker enumerator, int flags)
        {
            enumerator = null;
            return 1;
        }
    }
}

namespace u9eqJraxOfi4e2kRH1r
{
    public static class ClassIds
    {
        // CLSID of the system device enumerator.
        public static readonly Guid SystemDeviceEnum = new Guid("62BE5D10-60EB-11D0-BD3B-00A0C911CE86");
    }
}
