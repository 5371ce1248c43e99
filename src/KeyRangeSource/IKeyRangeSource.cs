using MessageRouting;

namespace KeyRangeSource
{
	/// <summary>
	/// Returns a message processor for the given service type number.
	/// </summary>
	internal interface IKeyRangeSource
	{
		// Methods
		IMessageProcessor GetKeyRange(int NewVersionServiceType);
	}
}
