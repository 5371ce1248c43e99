using System.Runtime.InteropServices;
namespace DongleNative {
	/// <summary>
	/// Every entry returns an int status that callers cast to DeviceErrors.DeviceError; only
	/// SUCCESS counts as success.
	/// </summary>
	internal class DongleInterop {

		/// <summary>
		/// The native side writes the handle through the ref; LicenseChecker passes slots 0 to 2 as
		/// index.
		/// </summary>
		[DllImport("sdog.dll", EntryPoint = "LIV_open")]
		 internal static extern int LIV_open(int mode, int index, ref int handle);
		[DllImport("sdog.dll", EntryPoint = "LIV_close")]
		 internal static extern int LIV_close(int handle);
		[DllImport("sdog.dll", EntryPoint = "LIV_passwd")]
		 internal static extern int LIV_passwd(int handle, int type, byte[] password);
		/// <summary>
		/// The caller supplies the buffer; LicenseChecker passes 512 bytes for block 0.
		/// </summary>
		[DllImport("sdog.dll", EntryPoint = "LIV_read")]
		 internal static extern int LIV_read(int handle, int block, byte[] buffer);
		[DllImport("sdog.dll", EntryPoint = "LIV_write")]
        internal static extern int LIV_write(int handle, int block, byte[] buffer);
		[DllImport("sdog.dll", EntryPoint = "LIV_encrypt")]
		 internal static extern int LIV_encrypt(int handle, byte[] input, byte[] output);
		[DllImport("sdog.dll", EntryPoint = "LIV_decrypt")]
		 internal static extern int LIV_decrypt(int handle, byte[] input, byte[] output);
		[DllImport("sdog.dll", EntryPoint = "LIV_set_passwd")]
		 internal static extern int LIV_set_passwd(int handle, int type, byte[] newPassword, int retries);
		[DllImport("sdog.dll", EntryPoint = "LIV_change_passwd")]
		 internal static extern int LIV_change_passwd(int handle, int type, byte[] oldPassword, byte[] newPassword);
		/// <summary>
		/// The struct is marshalled by ref, so its layout must match what the native side writes.
		/// </summary>
		[DllImport("sdog.dll", EntryPoint = "LIV_get_hardware_info")]
		 internal static extern int LIV_get_hardware_info(int handle, ref Interop.Blocks.HeaderBlock info);
		[DllImport("sdog.dll", EntryPoint = "LIV_get_software_info")]
		 internal static extern int LIV_get_software_info(ref IntPair.IIntPair info);
		[DllImport("sdog.dll", EntryPoint = "LIV_hmac")]
		 internal static extern int LIV_hmac(int handle, byte[] data, int length, byte[] digest);
		[DllImport("sdog.dll", EntryPoint = "LIV_hmac_software")]
		 internal static extern int LIV_hmac_software(byte[] data, int length, byte[] key, byte[] digest);
		[DllImport("sdog.dll", EntryPoint = "LIV_update")]
		 internal static extern int LIV_update(int handle, byte[] data);
		[DllImport("sdog.dll", EntryPoint = "LIV_set_key")]
		 internal static extern int LIV_set_key(int handle, int type, byte[] key);
	}
}
