namespace NativeBlocks
{
	/// <summary>
	/// Thirteen ints in sequential layout, so 52 bytes.
	/// </summary>
	internal struct NativeBlock
	{
		public int Size;
		public int Count;
		public int Offset;
		public int Stride;
		public int Width;
		public int Height;
		public int Depth;
		public int Layer;
		public int Level;
		public int Slot;
		public int Reserved;
		public int Cursor;
		public int Extra;
	}
}
