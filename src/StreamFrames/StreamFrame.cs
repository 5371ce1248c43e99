using Interop.Packed;
using System.Runtime.InteropServices;
using ComPacks;

namespace StreamFrames
{
	/// <summary>
	/// Embeds two 16-byte ComPack values ahead of the index fields.
	/// </summary>
	[ComVisible(false)]
	internal struct StreamFrame
	{
		public ComPack SendHeader;
		public ComPack ReceiveHeader;
		public int Index;
		public int Capacity;
		public long Timestamp;
		public PackedRecord Descriptor;
	}
}
