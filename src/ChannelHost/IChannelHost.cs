using ESBasic.Loggers;
using ChannelModels;
using ChannelEvents;
using Sources;

namespace ChannelHost
{
	/// <summary>
	/// EsfLogger is write-only, while the channel config can be read and replaced.
	/// </summary>
	internal interface IChannelHost
	{
		// Methods
		IPacket Route(IPacket message);

		// Properties
		IAgileLogger EsfLogger
		{
			set;
		}
		[System.Runtime.CompilerServices.SpecialName]
		IMessageHandler GetChannelConfig();
		[System.Runtime.CompilerServices.SpecialName]
		void SetChannelConfig(IMessageHandler value);
		/// <summary>
		/// The event can only be set, and no getter is declared.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		void SetEvent(ChannelEvent value);
	}
}
