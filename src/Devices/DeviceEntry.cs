using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Interop.OleBindings;
using Reflection3;
using Resources3;

namespace Devices
{
    /// <summary>
    /// A capture device. Name is always a string, empty when unreadable.
    /// </summary>
    internal class DeviceEntry : IComparable
    {
        public readonly object Name;

        public readonly object DisplayName;

        public DeviceEntry(string displayName)
        {
            Name = GetFriendlyName(displayName);
            DisplayName = displayName;
        }

        internal DeviceEntry(System.Runtime.InteropServices.ComTypes.IMoniker moniker)
        {
            Name = GetFriendlyName(moniker);
            DisplayName = GetMonikerDisplayName(moniker);
        }

        /// <summary>
        /// Null sorts before any entry. Throws if other is not a DeviceEntry.
        /// </summary>
        public int CompareTo(object other)
        {
            if (other == null)
            {
                return 1;
            }
            return ((string)Name).CompareTo((string)((DeviceEntry)other).Name);
        }

        /// <summary>
        /// Rebuilds a moniker from its display name and binds it. Returns null if the bind context
        /// cannot be created or the name does not parse.
        /// </summary>
        public static object BindDisplayName(object displayName)
        {
            object result = null;
            IBindCtx ppbc = null;
            IMoniker ppmk = null;
            int pchEaten = 0;
            if (NativeMethods2.CreateBindContext(0, out ppbc) == 0)
            {
                if (NativeMethods2.ParseDisplayName(ppbc, (string)displayName, ref pchEaten, out ppmk) == 0)
                {
                    Guid riid = Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555580)).GUID;
                    ppmk.BindToObject(null, null, ref riid, out result);
                    Marshal.ReleaseComObject(ppmk);
                    ppmk = null;
                }
                Marshal.ReleaseComObject(ppbc);
                ppbc = null;
            }
            return result;
        }

        private string GetMonikerDisplayName(System.Runtime.InteropServices.ComTypes.IMoniker moniker)
        {
            moniker.GetDisplayName(null, null, out string displayName);
            return displayName;
        }

        /// <summary>
        /// Reads the string-table property from the moniker's property bag. Every failure returns
        /// an empty string rather than throwing.
        /// </summary>
        private string GetFriendlyName(System.Runtime.InteropServices.ComTypes.IMoniker moniker)
        {
            object ppvObj = null;
            SOLTADEX.Engine.DShow.Core.IPropertyBag iPropertyBag = null;
            try
            {
                Guid riid = typeof(SOLTADEX.Engine.DShow.Core.IPropertyBag).GUID;
                moniker.BindToStorage(null, null, ref riid, out ppvObj);
                iPropertyBag = (SOLTADEX.Engine.DShow.Core.IPropertyBag)ppvObj;
                object pVar = "";
                int num = iPropertyBag.Read(StringTable.GetString(179658), ref pVar, IntPtr.Zero);
                if (num != 0)
                {
                    Marshal.ThrowExceptionForHR(num);
                }
                // Null or empty values take the same catch path as read failures.
                if (((string)pVar) == null || ((string)pVar).Length < 1)
                {
                    throw new ApplicationException();
                }
                return (string)pVar;
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                iPropertyBag = null;
                if (ppvObj != null)
                {
                    Marshal.ReleaseComObject(ppvObj);
                    ppvObj = null;
                }
            }
        }

        /// <summary>
        /// Same lookup for a stored display name. Returns an empty string when the name does not
        /// parse.
        /// </summary>
        private string GetFriendlyName(string displayName)
        {
            IBindCtx ppbc = null;
            IMoniker ppmk = null;
            string result = "";
            int pchEaten = 0;
            if (NativeMethods2.CreateBindContext(0, out ppbc) == 0)
            {
                if (NativeMethods2.ParseDisplayName(ppbc, displayName, ref pchEaten, out ppmk) == 0)
                {
                    result = GetFriendlyName(ppmk);
                    Marshal.ReleaseComObject(ppmk);
                    ppmk = null;
                }
                Marshal.ReleaseComObject(ppbc);
                ppbc = null;
            }
            return result;
        }
    }
}
