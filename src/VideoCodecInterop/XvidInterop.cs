using System;
using System.Runtime.InteropServices;

namespace VideoCodecInterop
{
    partial class XvidInterop
    {
        public static readonly int Version;

        /// <summary>
        /// Every overload binds the same native entry point; they differ only in how the third and
        /// fourth arguments are marshaled, with ref passing the struct's address.
        /// </summary>
        [DllImport("VideoEngineCore.dll", EntryPoint = "xvid_global")]
        public static extern int XvidGlobal(IntPtr p0, int p1, IntPtr p2, IntPtr p3);

        [DllImport("VideoEngineCore.dll", EntryPoint = "xvid_global")]
        public static extern int XvidGlobal(IntPtr p0, int p1, ref XvidGlobalParam p2, IntPtr p3);

        [DllImport("VideoEngineCore.dll", EntryPoint = "xvid_global")]
        public static extern int XvidGlobal(IntPtr p0, int p1, ref XvidFrameParam p2, IntPtr p3);

        [DllImport("VideoEngineCore.dll", EntryPoint = "xvid_decore")]
        public static extern int XvidDecore(IntPtr p0, int p1, IntPtr p2, IntPtr p3);

        [DllImport("VideoEngineCore.dll", EntryPoint = "xvid_decore")]
        public static extern int XvidDecore(IntPtr p0, int p1, ref XvidDecParam p2, IntPtr p3);

        [DllImport("VideoEngineCore.dll", EntryPoint = "xvid_decore")]
        public static extern int XvidDecore(IntPtr p0, int p1, ref NativeRecords.ProcessEntry p2, IntPtr p3);

        [DllImport("VideoEngineCore.dll", EntryPoint = "xvid_encore")]
        public static extern int XvidEncore(IntPtr p0, int p1, IntPtr p2, IntPtr p3);

        [DllImport("VideoEngineCore.dll", EntryPoint = "xvid_encore")]
        public static extern int XvidEncore(IntPtr p0, int p1, ref XvidEncParam p2, IntPtr p3);

        [DllImport("VideoEngineCore.dll", EntryPoint = "xvid_encore")]
        public static extern int XvidEncore(IntPtr p0, int p1, ref Interop.Processes.ProcessInfo p2, ref NativeBlocks.NativeBlock p3);

        public XvidInterop()
        {
            Construct(this);
        }

        static XvidInterop()
        {
            // Set once in the static constructor, before any member is used. PackBytes(1, 2, 2)
            // gives 0x010202, which is 66050.
            Version = PackBytes(1, 2, 2);
        }

        /// <summary>
        /// Packs three byte-sized parts into one int, highest first. Only the low 8 bits of each
        /// argument count, so 256 becomes 0.
        /// </summary>
        public static int PackBytes(int a, int b, int c)
        {
            return (a & 255) << 16 | (b & 255) << 8 | (c & 255);
        }
    }
}
