using MarshalArrays;

namespace RelayHeaders
{
	/// <summary>
	/// Marshaling lays out both MarshalArrayBlock values inline, arrays included.
	/// </summary>
	internal struct RelayHeader
	{
		public int Size;
		public MarshalArrayBlock Primary;
		public MarshalArrayBlock Secondary;
		public int Hops;
		public int Offset;
		public int Length;
	}
}
