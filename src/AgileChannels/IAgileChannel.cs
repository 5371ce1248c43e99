using ESFramework;
using System;
using System.Runtime.CompilerServices;
using Messaging5;
using PacketContract;

namespace AgileChannels
{
	/// <summary>
	/// Here ChannelIsBusy is a property, while IBroadcastChannel asks per endpoint.
	/// </summary>
	internal interface IAgileChannel : IDisposable, IPeerConnection
	{
		// Methods
		bool TryOpen(IPacketContract message, bool flag, ActionTypeOnChannelIsBusy actionType);

		// Properties
		[SpecialName]
		AgileIPE GetMode();
		[SpecialName]
		void SetMode(AgileIPE value);
		bool ChannelIsBusy
		{
			get;
		}
	}
}
