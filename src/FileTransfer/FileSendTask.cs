using ESPlus.FileTransceiver;

namespace FileTransfer
{
	internal class FileSendTask : Client.FileTransfer.IFileSender
	{
		private string currentUserId;

		private int messageType;

		private object channel;

		private object channelProvider;

		/// <summary>
		/// userId and type stay fixed for this task and go on every package it sends.
		/// </summary>
		public FileSendTask(string userId, int type, HXsWGlLHpKXJIKuvPgM.Channel2 sendChannel, ChannelProvider.IChannelProvider provider)
		{
			channel = null;
			currentUserId = userId;
			messageType = type;
			channel = sendChannel;
			channelProvider = provider;
		}

		public void SendFilePackage(string destUserId, FilePackage package)
		{
			// The packet carries this task's user id as sender and destUserId as receiver.
			PacketContract.IPacketContract packet = ((ChannelProvider.IChannelProvider)channelProvider).ConnectChannel222<FilePackage>(currentUserId, messageType, package, destUserId);
			// The send passes post as false and asks the channel to continue when it is busy.
			SendOverChannel(channel, packet, false, ESFramework.ActionTypeOnChannelIsBusy.Continue);
		}

		internal static bool SendOverChannel(object sendChannel, object packet, bool post, ESFramework.ActionTypeOnChannelIsBusy action)
		{
			return ((HXsWGlLHpKXJIKuvPgM.Channel2)sendChannel).Send((PacketContract.IPacketContract)packet, post, action);
		}
	}
}
