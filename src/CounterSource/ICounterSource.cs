namespace CounterSource
{
	/// <summary>
	/// A single source of int counts, with no way shown to reset it.
	/// </summary>
	internal interface ICounterSource
	{
		// Methods
		int NextCount();
	}
}
