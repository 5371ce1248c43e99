using Interop.Timestamps;
using NQKqDSZE1MP6sQbppby;
using System.Runtime.InteropServices;

namespace ValueUnions
{
	/// <summary>
	/// Both fields start at offset 0, so writing one overwrites the other.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct ValueUnion
	{
		[FieldOffset(0)]
		public TimeStamp AsTimeStamp;
		[FieldOffset(0)]
		public PayloadBlock AsPayload;
	}
}
