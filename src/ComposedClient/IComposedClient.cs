using System;
using System.Net;
using PacketContract;
using Messaging5;
using SessionControl;
using AgileChannels;

namespace ComposedClient
{
	/// <summary>
	/// IDisposable and IPeerConnection also come in through WeldaVodChannel and IAgileChannel, so
	/// listing them again changes nothing.
	/// </summary>
	internal interface IComposedClient : IDisposable, IPeerConnection, WeldaVodChannel, IAgileChannel
	{
		// Methods
		void SendMessage(IPacketContract message, IPEndPoint endPoint);
		void SendMessageTo(IPacketContract message, IPEndPoint endPoint);
	}
}
