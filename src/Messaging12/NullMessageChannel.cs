using System;
using ESFramework;
using MessageSending;
using PacketContract;

namespace Messaging12
{
	/// <summary>
	/// Every send returns false, no peer-to-peer channel exists, and disposal has nothing to
	/// release.
	/// </summary>
	internal class NullMessageChannel : IDisposable, IMessageSender
	{
		public bool SendMessage(string key, IPacketContract message, bool isBlocked, ActionTypeOnChannelIsBusy action)
		{
			return false;
		}

		public bool IsP2PChannelExist(string key)
		{
			return false;
		}

		public void Dispose()
		{
		}
	}
}
