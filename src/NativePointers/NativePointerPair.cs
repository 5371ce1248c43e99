using System;

namespace NativePointers
{
	/// <summary>
	/// Two IntPtr fields: 8 bytes in a 32-bit process and 16 in a 64-bit one.
	/// </summary>
	internal struct NativePointerPair
	{
		public IntPtr Head;
		public IntPtr Tail;
	}
}
