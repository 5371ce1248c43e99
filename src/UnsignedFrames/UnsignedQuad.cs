using System.Runtime.InteropServices;

namespace UnsignedFrames
{
	/// <summary>
	/// Four uints with Pack=1 give 16 bytes with no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	internal struct UnsignedQuad
	{
		public uint Alpha;
		public uint Beta;
		public uint Gamma;
		public uint Delta;
	}
}
