namespace FlagWords
{
	/// <summary>
	/// Four 16-bit fields in the default sequential layout, so 8 bytes.
	/// </summary>
	internal struct FlagWords2
	{
		public short First;
		public short Second;
		public short Third;
		public short Fourth;
	}
}
