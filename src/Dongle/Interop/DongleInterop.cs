using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Dongle.Interop
{
    partial class DongleInterop
    {
        #region FUNCTION


        /// <summary>
        /// sdog.dll is loaded on the first call to any of these functions. A missing library or
        /// entry point throws at that call, not at startup. Each function returns an int status
        /// from the native library.
        /// </summary>
        [DllImport("sdog.dll", EntryPoint = "LIV_open")]
        internal static extern int LIV_open(int vendorId, int index, ref int handle);
        /// <summary>
        /// Takes the handle that LIV_open filled in.
        /// </summary>
        [DllImport("sdog.dll", EntryPoint = "LIV_close")]
        internal static extern int LIV_close(int handle);
        [DllImport("sdog.dll", EntryPoint = "LIV_passwd")]
        internal static extern int LIV_passwd(int handle, int type, byte[] password);
        /// <summary>
        /// Byte arrays are passed as pointers with no length, so the caller must allocate them at
        /// the size the native function reads or writes.
        /// </summary>
        [DllImport("sdog.dll", EntryPoint = "LIV_read")]
        internal static extern int LIV_read(int handle, int block, byte[] buffer);
        [DllImport("sdog.dll", EntryPoint = "LIV_write")]
        internal static extern int LIV_write(int handle, int block, byte[] buffer);
        [DllImport("sdog.dll", EntryPoint = "LIV_encrypt")]
        internal static extern int LIV_encrypt(int handle, byte[] plainText, byte[] cipherText);
        [DllImport("sdog.dll", EntryPoint = "LIV_decrypt")]
        internal static extern int LIV_decrypt(int handle, byte[] cipherText, byte[] plainText);
        [DllImport("sdog.dll", EntryPoint = "LIV_set_passwd")]
        internal static extern int LIV_set_passwd(int handle, int type, byte[] newPassword, int retries);
        [DllImport("sdog.dll", EntryPoint = "LIV_change_passwd")]
        internal static extern int LIV_change_passwd(int handle, int type, byte[] oldPassword, byte[] newPassword);
        /// <summary>
        /// The record is passed by reference and filled in by the native call.
        /// </summary>
        [DllImport("sdog.dll", EntryPoint = "LIV_get_hardware_info")]
        internal static extern int LIV_get_hardware_info(int handle, ref Interop.Headers.HeaderRecord info);
        [DllImport("sdog.dll", EntryPoint = "LIV_get_software_info")]
        internal static extern int LIV_get_software_info(ref IntPair.IIntPair info);
        /// <summary>
        /// The text length is passed explicitly, so it may be shorter than the array.
        /// </summary>
        [DllImport("sdog.dll", EntryPoint = "LIV_hmac")]
        internal static extern int LIV_hmac(int handle, byte[] text, int textLength, byte[] digest);
        [DllImport("sdog.dll", EntryPoint = "LIV_hmac_software")]
        internal static extern int LIV_hmac_software(byte[] text, int textLength, byte[] key, byte[] digest);
        [DllImport("sdog.dll", EntryPoint = "LIV_update")]
        internal static extern int LIV_update(int handle, byte[] buffer);
        [DllImport("sdog.dll", EntryPoint = "LIV_set_key")]
        internal static extern int LIV_set_key(int handle, int type, byte[] key);
        #endregion

        #region CTOR

        /// <summary>
        /// The static constructor has already run by this point, so Run2 executes once more for
        /// each instance created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DongleInterop()
        {
            RunStaticInitE();
            CFFtN1QFepvPtf5nGOZC(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DongleInterop()
        {
            RunStaticInitE();
            RunStaticInitF();
        }
        #endregion

        #region cf
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticInitE()
        {
            Bootstrap5.StartupHelper.Run2();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrueCheck()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalseCheck()
        {
            return (false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticInitF()
        {
            Startup4.StartupHelper.XQvSiqF3AZi();
        }
        #endregion
    }
}
