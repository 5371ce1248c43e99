using ESBasic.Loggers;
using ValueObserver;
using System.Runtime.CompilerServices;
using PacketRelay;
using PacketContract;

namespace LoggerBinding
{
	/// <summary>
	/// The logger can only be set, while the config can be both read and replaced.
	/// </summary>
	internal interface ILoggerBinding
	{
		// Methods
		IPacketContract Relay(IPacketContract message);

		// Properties
		[SpecialName]
		void SetLogger(IAgileLogger esfLogger);
		[SpecialName]
		IValueObserver GetConfig();
		[SpecialName]
		void SetConfig(IValueObserver value);
		[SpecialName]
		void SetRelay(IPacketRelay value);
	}
}
