using ChannelModels;
using ChatClient6;
using Luq9Hp9P2JOwreQ0yvp;
using MessageRouting;
using Messaging14;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Application.Basic;
using PacketFactories;
using UQ3MwrPnN12MYDxrfeO;

namespace RoomMessaging
{
	/// <summary>
	/// All four properties must be set before use; a null room, channel, busyNotifier or session
	/// throws when its branch is reached.
	/// </summary>
	internal class RoomMessageProcessor : IMessageProcessor
	{
		private BasicMessageTypeRoom room;

		private IPacketFactory channel;

		private IChannel busyNotifier;

		private RoomClient2 session;

		public BasicMessageTypeRoom Room
		{
			get
			{
				return room;
			}
			set
			{
				room = value;
			}
		}

		public IPacketFactory Channel
		{
			set
			{
				channel = value;
			}
		}

		public IChannel BusyNotifier
		{
			set
			{
				busyNotifier = value;
			}
		}

		internal RoomClient2 Session
		{
			set
			{
				session = value;
			}
		}

		public bool CanProcess(int messageType)
		{
			return room.Contains(messageType);
		}

		/// <summary>
		/// Returns null for every message type; ping acknowledgements are sent through busyNotifier
		/// instead of being returned.
		/// </summary>
		public IPacket ProcessMessage(IPacket transferData)
		{
			IMessage header = transferData.Header;
			IMessage message;
			IPacket reply = null;
			IPacket result;
			if (header.MessageType == room.PingByP2PChannel)
			{
				// The ack reuses the incoming header as normalized by channel, changing only its
				// type to PingAck.
				message = channel.Normalize(header);
				message.MessageType = room.PingAck;
				reply = channel.Attach222<DefaultPayload>(message, null);
				busyNotifier.SendToServer(reply, true, ActionTypeOnChannelIsBusy.Continue);
				result = null;
			}
			else if (header.MessageType == room.PingByServer)
			{
				message = channel.Normalize(header);
				message.MessageType = room.PingAck;
				reply = channel.Attach222<DefaultPayload>(message, null);
				busyNotifier.SendToServer(reply, true, ActionTypeOnChannelIsBusy.Continue);
				result = null;
			}
			else if (header.MessageType == room.BeingKickedOutNotify)
			{
				session.NotifyBusy();
				result = null;
			}
			else if (header.MessageType == room.BeingPushedOutNotify)
			{
				session.NotifyClosed();
				result = null;
			}
			else
			{
				// Types not handled above are ignored.
				result = null;
			}
			return result;
		}
	}
}
