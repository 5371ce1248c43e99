using System;
using BufferTransport;
using SOLTADEX.Communication.Basic;
using NameResolution;
using Messaging4;
using MLPhNjeq84kvrlnrba1;
using JpDKxxkzCfcQsIIy5ji;
using KGDZCOert9NXtG60hVw;
using Sessions;
using SVF6cEkf0fpaGFJRLm4;
using iq2Lyk3GttYKOvl8fGk;

namespace UdpSessions
{
	internal class UdpSessionLocator : INameResolver
	{
		private object channelManager;

		public UdpSessionLocator(P2PChannelManager manager)
		{
			channelManager = manager;
		}

		public SizedBuffer Resolve(string destination)
		{
			// Any exception, such as a failed cast or a null session, falls back to 2048 instead
			// of propagating.
			try
			{
				RelayMessage message = ((P2PChannelManager)channelManager).GetP2PChannel(destination);
				if (message == null)
				{
					return new SizedBuffer(2048, 0);
				}
				if (message.Mode != ChannelState.UdpP2P)
				{
					// Any mode other than UDP is treated as relayed and gets a large fixed buffer.
					return new SizedBuffer(40960, 0);
				}
				P2PChannelConnector engine = ((ISessionSource)channelManager).GetP2PChannelEngine();
				BusyCheckableChannel channel = engine.GetUdpSessionManager();
				SessionState session = channel.GetUdpSessionState(message.Endpoint.EndPoint);
				// A UDP link gets the session's Code minus 120 for overhead. For example, Code
				// 1400 gives a capacity of 1280.
				return new SizedBuffer(session.Code - 120, 0);
			}
			catch (Exception)
			{
				return new SizedBuffer(2048, 0);
			}
		}
	}
}
