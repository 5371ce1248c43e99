using Lookups;
using System.Runtime.CompilerServices;
using PacketContract;

namespace PacketRelay
{
	/// <summary>
	/// The sink can only be set, and Forward returns a packet contract.
	/// </summary>
	internal interface IPacketRelay
	{
		// Methods
		IPacketContract Forward(IPacketContract p0);

		// Properties
		[SpecialName]
		void SetSink(IItemProvider value);
	}
}
