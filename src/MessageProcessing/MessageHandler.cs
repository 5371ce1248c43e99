using System;

namespace MessageProcessing
{
	internal sealed class MessageHandler : PacketRelay.IPacketRelay
	{
		private object itemProvider;

		private bool processingEnabled;

		public MessageHandler()
		{
			itemProvider = null;
			processingEnabled = true;
		}

		public MessageHandler(Lookups.IItemProvider provider)
		{
			itemProvider = null;
			processingEnabled = true;
			itemProvider = provider;
		}

		public void SetSink(Lookups.IItemProvider provider)
		{
			itemProvider = provider;
		}

		/// <summary>
		/// The provider must be set, through the constructor or SetSink, before a non-control
		/// packet arrives, since the default constructor leaves it null.
		/// </summary>
		public PacketContract.IPacketContract Forward(PacketContract.IPacketContract packet)
		{
			// Control messages are checked before the enabled flag, so the resume id still gets
			// through while processing is off. Both control ids return null and reach no handler.
			if (GetMessageType(GetHeader(packet)) == 100)
			{
				if (GetMessageId(GetHeader(packet)) == 2147483536)
				{
					processingEnabled = false;
					return null;
				}
				if (GetMessageId(GetHeader(packet)) == 2147483535)
				{
					processingEnabled = true;
					return null;
				}
			}
			// While paused, every other packet is dropped with a null result.
			if (!processingEnabled)
			{
				return null;
			}
			Catalog.IMessageHandler handler = (Catalog.IMessageHandler)LookupProcessor(itemProvider, GetMessageType(GetHeader(packet)));
			// A message type with no registered handler throws, and the error text carries that
			// type.
			if (handler == null)
			{
				string text = (string)FormatText("ErrorID:{0},ErrorString:" + "Process message error!" + "", GetMessageType(GetHeader(packet)));
				throw new Exception(text);
			}
			return (PacketContract.IPacketContract)ProcessMessage3(handler, packet);
		}

		internal static object GetHeader(object packet)
		{
			return ((PacketContract.IPacketContract)packet).Header;
		}

		internal static int GetMessageType(object header)
		{
			return ((uRIdgTLYPVFGItpNCOC.IMessageEnvelope)header).MessageType;
		}

		internal static int GetMessageId(object header)
		{
			return ((uRIdgTLYPVFGItpNCOC.IMessageEnvelope)header).MessageID;
		}

		internal static object LookupProcessor(object provider, int messageType)
		{
			return ((Lookups.IItemProvider)provider).FindItem(messageType);
		}

		internal static object FormatText(object format, object arg)
		{
			return string.Format((string)format, arg);
		}

		internal static object ProcessMessage3(object handler, object packet)
		{
			return ((Catalog.IMessageHandler)handler).ProcessMessage((PacketContract.IPacketContract)packet);
		}
	}
}
