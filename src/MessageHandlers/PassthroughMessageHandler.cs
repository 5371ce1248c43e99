using System.Web;
using System.Runtime.CompilerServices;

namespace MessageHandlers
{
	internal class PassthroughMessageHandler : FileTransfer.Messaging.Handlers.FileTransferHandler, MessageRouting.IMessageProcessor
	{
		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChannelModels.IPacket ProcessMessage(ChannelModels.IPacket packet)
		{
			// The packet goes straight to the inherited file-transfer logic, and its result, null
			// included, is returned unchanged.
			ChannelModels.IPacket result = ProcessMessage2(packet);
			return result;
		}
	}
}
