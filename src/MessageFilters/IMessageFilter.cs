using ChannelModels;

namespace MessageFilters
{
	/// <summary>
	/// Accepts and Rejects are separate calls, and nothing here forces their answers to be
	/// opposite.
	/// </summary>
	internal interface IMessageFilter
	{
		// Methods
		bool Accepts(IPacket message);
		bool Rejects(IPacket message);
	}
}
