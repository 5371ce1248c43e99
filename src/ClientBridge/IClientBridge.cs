using Channels.Peers;
using ChannelModels;
using ChannelSettings;
using MvEMkjewo8IiAHdHnXL;
using System;
using System.Net;

namespace ClientBridge
{
	/// <summary>
	/// Combines four interfaces, and SendMessage and TrySendMessage share one signature.
	/// </summary>
	internal interface IClientBridge : IDisposable, ConnectionSource, IChannelSettings, IPeerChannel
	{
		// Methods
		void SendMessage(IPacket message, IPEndPoint endPoint);
		void TrySendMessage(IPacket message, IPEndPoint endPoint);
	}
}
