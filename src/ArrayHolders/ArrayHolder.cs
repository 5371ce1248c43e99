using Tracing;

namespace ArrayHolders
{
	/// <summary>
	/// Count is stored apart from Items, so it need not equal Items.Length.
	/// </summary>
	internal struct ArrayHolder
	{
		public int Count;
		public ProbeHelper[] Items;
	}
}
