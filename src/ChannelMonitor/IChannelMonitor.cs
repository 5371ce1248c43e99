using PacketContract;

namespace ChannelMonitor
{
	/// <summary>
	/// Watch and Unwatch both take a message and return a bool.
	/// </summary>
	internal interface IChannelMonitor
	{
		// Methods
		bool Watch(IPacketContract message);
		bool Unwatch(IPacketContract message);
	}
}
