namespace NameNotifier
{
	/// <summary>
	/// A single-method callback that takes only a file name.
	/// </summary>
	internal interface INameNotifier
	{
		// Methods
		void NotifyName(string fileName);
	}
}
