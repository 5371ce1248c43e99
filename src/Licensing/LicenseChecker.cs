using System;
using static DongleNative.DongleInterop;
using System.Text;
using System.Security.Cryptography;
using Resources3;
namespace Licensing {
    static class LicenseChecker {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CheckDongle(object productId, out string error)
        {
            int slot;
            // Slots 0 to 2 are tried in order and the first match wins; on failure, error holds
            // only the last slot's reason.
            error=""; for (slot = 0; slot < 3; slot++) if (TryCheckSlot(slot, productId, out error)) return true; return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool TryCheckSlot(int slot, object productId, out string error)
        {
            error="";
            
            // Starts at 0 so the finally block has a handle to close even when LIV_open fails.
            int handle = 0;
            try {
				string password = StringTable.GetString(203188);
				DeviceErrors.DeviceError result = DeviceErrors.DeviceError.SUCCESS;
                IntPair.IIntPair softwareInfo = new IntPair.IIntPair();
                result = (DeviceErrors.DeviceError)LIV_get_software_info(ref softwareInfo);
                result = (DeviceErrors.DeviceError)LIV_open(0, slot, ref handle);
                if (result != DeviceErrors.DeviceError.SUCCESS){
                    throw new Exception(StringTable.GetString(203208) + result.ToString());
                }
                Interop.Blocks.HeaderBlock hardwareInfo = new Interop.Blocks.HeaderBlock();
                result = (DeviceErrors.DeviceError)LIV_get_hardware_info(handle, ref hardwareInfo);
                if (result != DeviceErrors.DeviceError.SUCCESS){
                    throw new Exception(StringTable.GetString(203230) + result.ToString());
                }
                result = (DeviceErrors.DeviceError)LIV_passwd(handle, 1, Encoding.UTF8.GetBytes(password));
                if (result != DeviceErrors.DeviceError.SUCCESS){
                    throw new Exception(StringTable.GetString(203256));
                }
                byte[] buffer = new byte[512];
                result = (DeviceErrors.DeviceError)LIV_read(handle, 0, buffer);
                if (result != DeviceErrors.DeviceError.SUCCESS){
                    throw new Exception(StringTable.GetString(203282));
                }
                string text = Encoding.UTF8.GetString(buffer);
				// With no NUL in the 512 bytes, IndexOf gives -1 and Substring throws; the catch
				// turns that into this slot's error.
				int end = text.IndexOf('\0');
				text = text.Substring(0, end);
				// Throws if productId is not a string; the comparison is case-sensitive and trims
				// only the key's text.
				if ((string)productId != text.Trim())
				{
					throw new Exception(StringTable.GetString(203310));
				}
				return true;
            }catch(Exception ex){
                error = ex.Message; return false;
            }finally{
                // Errors from closing are swallowed so they cannot replace this slot's result.
                try{
                    LIV_close(handle);
                }catch{}
            }
        }
    }
}
