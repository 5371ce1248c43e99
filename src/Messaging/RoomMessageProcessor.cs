using System;
using System.Linq;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Application;
using SOLTADEX.Communication.Plus.Application.CustomizeInfo;
using SOLTADEX.Communication.Plus.Core;
using System.Runtime.CompilerServices;
using BlobFragments2;
using ChannelModels;
using Handlers3;
using Luq9Hp9P2JOwreQ0yvp;
using MessageRouting;
using Messaging14;
using PacketFactories;
using UQ3MwrPnN12MYDxrfeO;
using Validation;

namespace Messaging
{
    internal partial class RoomMessageProcessor : IMessageProcessor
    {
        partial void InitializeInstance(RoomMessageProcessor x);
		private object blobFragmentStore;
		private object packetFactory;
		private object roomType;
		private object handler;
		private object channel;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void SetChannel(IPacketFactory a)
		{
			packetFactory = a;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public CustomizeMessageTypeRoom GetRoomType()
		{
			// Returns null until SetRoomType has been called.
			CustomizeMessageTypeRoom a = (CustomizeMessageTypeRoom)roomType;
			return a;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void SetRoomType(CustomizeMessageTypeRoom a)
		{
			roomType = a;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void SetHandler(IRequestHandler a)
		{
			handler = a;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void SetSender(IChannel a)
		{
			channel = a;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public bool CanProcess(int a)
		{
			// Throws NullReferenceException if SetRoomType has not been called, since roomType
			// starts out null.
			return RoomContainsType(roomType, a);
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public IPacket ProcessMessage(IPacket a)
		{
			// The room type, factory, handler and channel must all be set first; any that is still
			// null makes the calls below throw NullReferenceException.
			object header = GetHeader(a);
			int messageType = GetMessageType(header);
			IPacketFactory factory = (IPacketFactory)packetFactory;

			if (messageType == GetInformationBySend(roomType) || messageType == GetInformationByPost(roomType))
			{
				BinaryInformationContract e = factory.Create<BinaryInformationContract>(a);
				// An id that IsMissing rejects is passed to the handler as null rather than as the
				// raw value.
				string b = IsMissing(GetUserId(header)) ? null : (string)GetUserId(header);
				SendInformation(handler, b, GetBinaryInformationType(e), GetBinaryContent(e));
				return null;
			}

			if (messageType == GetBlobInformation(roomType))
			{
				BlobFragmentContract o = factory.Create<BlobFragmentContract>(a);
				// Each fragment goes to the store under its sender and destination ids; the
				// handler runs only when the store returns a non-null Information, so fragments
				// that do not complete a message produce no call.
				Information c = (Information)CreateBlobFragment(blobFragmentStore, GetUserId(header), GetDestUserId(header), o);
				if (c != null)
				{
					string b = IsMissing(GetUserId(header)) ? null : (string)GetUserId(header);
					SendInformation(handler, b, GetInformationType(c), GetInformationContent(c));
				}
				return null;
			}

			if (messageType == GetInformationNeedAck(roomType))
			{
				IMessage h = (IMessage)ResolveContract(packetFactory, header);
				// The header from the factory is reused for the Ack, with only its message type
				// changed.
				SetMessageType(h, GetAck(roomType));
				IPacket m = factory.Attach222<DefaultPayload>(h, null);
				// The Ack goes out before the handler runs, so the sender is acknowledged even if
				// handling later throws.
				SendMessage(channel, m, false, ActionTypeOnChannelIsBusy.Continue);
				BinaryInformationContract e = factory.Create<BinaryInformationContract>(a);
				string b = IsMissing(GetUserId(header)) ? null : (string)GetUserId(header);
				SendInformation(handler, b, GetBinaryInformationType(e), GetBinaryContent(e));
				return null;
			}

			if (messageType == GetRequest(roomType))
			{
				IMessage h = (IMessage)ResolveContract(packetFactory, header);
				// The header is reused for the reply, with its type changed from Request to
				// Response.
				SetMessageType(h, GetResponse(roomType));
				BinaryInformationContract e = factory.Create<BinaryInformationContract>(a);
				BinaryInformationContract w = null;
				// The reply is sent in finally, so the requester always gets a Response even if
				// the handler throws; w is then still null, so the reply carries no body, and the
				// exception continues up after the send.
				try
				{
					string b = IsMissing(GetUserId(header)) ? null : (string)GetUserId(header);
					byte[] t = (byte[])QueryInformation(handler, b, GetBinaryInformationType(e), GetBinaryContent(e));
					w = new BinaryInformationContract(t);
				}
				finally
				{
					IPacket m = factory.Attach222<BinaryInformationContract>(h, w);
					SendMessage(channel, m, true, ActionTypeOnChannelIsBusy.Continue);
				}
			}
			// A type in the room that matches none of the branches is dropped without a reply.
			return null;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public RoomMessageProcessor()
		{
			// Each processor has its own fragment store, so the fragments of one message must all
			// arrive at the same instance.
			blobFragmentStore = new BlobFragmentStore();
			packetFactory = null;
			roomType = null;
			channel = null;
			InitializeInstance(this);
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static bool RoomContainsType(object a, int messageType)
		{
			return ((BaseMessageTypeRoom)a).Contains(messageType);
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static object GetHeader(object a)
		{
			return ((IPacket)a).Header;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static int GetMessageType(object a)
		{
			return ((IMessage)a).MessageType;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static int GetInformationBySend(object a)
		{
			return ((CustomizeMessageTypeRoom)a).InformationBySend;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static int GetInformationByPost(object a)
		{
			return ((CustomizeMessageTypeRoom)a).InformationByPost;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static object GetUserId(object a)
		{
			return ((IMessage)a).UserID;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static bool IsMissing(object a)
		{
			return StringValidator.IsEmptyOrMatch(a);
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static int GetBinaryInformationType(object a)
		{
			return ((BinaryInformationContract)a).InformationType;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static object GetBinaryContent(object a)
		{
			return ((BinaryInformationContract)a).Content;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static void SendInformation(object a, object b, int c, object e)
		{
			((IRequestHandler)a).HandleInformation((string)b, c, (byte[])e);
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static int GetBlobInformation(object a)
		{
			return ((CustomizeMessageTypeRoom)a).BlobInformation;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static object GetDestUserId(object a)
		{
			return ((IMessage)a).DestUserID;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static object CreateBlobFragment(object a, object b, object c, object e)
		{
			return ((BlobFragmentStore)a).ReceiveBlobFragment((string)b, (string)c, (BlobFragmentContract)e);
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static int GetInformationType(object a)
		{
			return ((Information)a).InformationType;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static object GetInformationContent(object a)
		{
			return ((Information)a).Content;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static int GetInformationNeedAck(object a)
		{
			return ((CustomizeMessageTypeRoom)a).InformationNeedAck;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static object ResolveContract(object a, object b)
		{
			return ((IPacketFactory)a).Normalize((IMessage)b);
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static int GetAck(object a)
		{
			return ((CustomizeMessageTypeRoom)a).Ack;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static void SetMessageType(object a, int b)
		{
			((IMessage)a).MessageType = b;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static void SendMessage(object a, object b, bool c, ActionTypeOnChannelIsBusy e)
		{
			((IChannel)a).Send((IPacket)b, c, e);
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static int GetRequest(object a)
		{
			return ((CustomizeMessageTypeRoom)a).Request;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static int GetResponse(object a)
		{
			return ((CustomizeMessageTypeRoom)a).Response;
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static object QueryInformation(object a, object b, int c, object e)
		{
			return ((IRequestHandler)a).HandleQuery((string)b, c, (byte[])e);
		}
    }
}
