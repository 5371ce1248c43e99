using System.Runtime.InteropServices;

namespace FixedFrames
{
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	internal struct FixedFrame
	{
		public int Signature;
		public int Version;
		public int Size;
		public int Kind;
		public int Flags;
		public int Priority;
		public int Timestamp;
		public int Checksum;
		public int Offset;
		public int Count;
		public int Reserved;
		/// <summary>
		/// Marshals as 64 chars inline, one byte each under the default ANSI charset, so the record
		/// is 44 + 64 = 108 bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
		public char[] NameBuffer;
	}
}
