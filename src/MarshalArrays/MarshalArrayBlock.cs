using System.Runtime.InteropServices;

namespace MarshalArrays
{
	internal struct MarshalArrayBlock
	{
		public int Flags;
		/// <summary>
		/// With SysUInt each handle is pointer-sized: 4 bytes in a 32-bit process and 8 in a 64-bit
		/// one.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.SysUInt)]
		public nint[] Handles;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I4)]
		public int[] Codes;
	}
}
