using System.Runtime.InteropServices;

namespace ComPacks
{
	/// <summary>
	/// Four ints, so 16 bytes, kept hidden from COM by ComVisible(false).
	/// </summary>
	[ComVisible(false)]
	internal struct ComPack
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}
}
