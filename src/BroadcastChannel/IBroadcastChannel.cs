using SOLTADEX.Communication.Basic;
using System;
using System.Net;
using ChannelModels;
using MvEMkjewo8IiAHdHnXL;

namespace BroadcastChannel
{
	internal interface IBroadcastChannel : IDisposable, ConnectionSource
	{
		// Methods
		bool ChannelIsBusy(IPEndPoint endpoint);
		/// <summary>
		/// TrySend and TrySendWithRetry share one signature, and actionType is passed for the case
		/// where the channel is busy.
		/// </summary>
		bool TrySend(IPEndPoint endPoint, IPacket message, ActionTypeOnChannelIsBusy actionType);
		bool TrySendWithRetry(IPEndPoint endPoint, IPacket message, ActionTypeOnChannelIsBusy actionType);
	}
}
