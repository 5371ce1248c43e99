using System.Runtime.CompilerServices;
using ByteStreaming;
using DatagramHandling;
using Framing;
using jWHKAXjAxZvRtEph3G9;
using KeyedSource;
using TextFraming;

namespace Messaging8
{
	/// <summary>
	/// Chooses the frame decoder for a connection kind. The source object must match the chosen
	/// decoder, or the cast inside throws InvalidCastException.
	/// </summary>
	internal static class MessageFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IDatagramHandler CreateMessage(ChannelHandle channelHandle, object source, int size, object name)
		{
			IDatagramHandler handler;
			// Only TCPClient gets the binary decoder; every other handle falls to the text
			// decoder.
			if (channelHandle == ChannelHandle.TCPClient)
			{
				handler = new FrameDecoder((IContractSerializer)source, size, (string)name);
			}
			else
			{
				handler = new TextFrameDecoder((IKeyedSource)source, size, (string)name);
			}
			return handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MessageFactory()
		{
			InitializeRuntimeForFactory();
			InitializeBootstrapForFactory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntimeForFactory()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeBootstrapForFactory()
		{
			ResourceLoader.AssemblyLoader.Initialize();
		}
	}
}
