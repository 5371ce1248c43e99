namespace PacketHeaders
{
	/// <summary>
	/// Five 32-bit ints in sequential layout, so 20 bytes.
	/// </summary>
	internal struct HeaderFields
	{
		public int Type;
		public int Length;
		public int Flags;
		public int Sequence;
		public int Checksum;
	}
}
