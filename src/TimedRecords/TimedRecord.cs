using ValueUnions;

namespace TimedRecords
{
	/// <summary>
	/// Payload is a union, so reading it needs to know which view was last written.
	/// </summary>
	internal struct TimedRecord
	{
		public int Sequence;
		public int Ticks;
		public ValueUnion Payload;
	}
}
