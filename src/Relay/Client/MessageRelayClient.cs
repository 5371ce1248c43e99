namespace Relay.Client
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using BlobFragments2;
    using ChannelMessaging;
    using ChannelModels;
    using Closing;
    using Communication.Bindings;
    using Communication.Faults;
    using HHBUgYw30BcMLIXyDgn;
    using Handlers3;
    using InformationTransmit;
    using MessageCorrelation;
    using MessageRouting;
    using Messaging14;
    using NES1BfUyCM84TPxKS3r;
    using PacketFactories;
    using PeerSessions;
    using Resources3;
    using Rpc.Requests;
    using Targets;
    using u48tRl9p1WDndXM2Wel;
    using UQ3MwrPnN12MYDxrfeO;
    using Validation;

    internal partial class MessageRelayClient : IMessageProcessor, IInformationSender
    {
        partial void ConfigureInstance(MessageRelayClient x);
        // Fields
        private BlobFragmentStore blobFragmentStore;
        private IRpcClient responseCorrelator;
        private IPacketFactory messageCodec;
        private IChannelSender outboundChannel;
        private SOLTADEX.Communication.Plus.Application.CustomizeInfo.CustomizeMessageTypeRoom customizeMessageType;
        private IRequestHandler serverHandler;
        private ChatClient6 userRoom;
        private int timeoutSeconds;
        private IMemberSink onlineUserList;
        private int blobIdSeed;
        public event ESBasic.CbGeneric<SOLTADEX.Communication.Plus.Application.Information> InformationReceived;
        public event ESBasic.CbGeneric<SOLTADEX.Communication.Plus.Application.Information> TransmitFailed;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageRelayClient()
        {
            // The codec, channel, message-type room, handler, user room and online list all start
            // null and must be set through the setters before Initialize or message traffic. The
            // default timeout is 60 seconds.
            this.blobFragmentStore = new BlobFragmentStore();
            this.messageCodec = null;
            this.outboundChannel = null;
            this.customizeMessageType = null;
            this.userRoom = null;
            this.timeoutSeconds = 60;
            this.blobIdSeed = 0;
            ConfigureInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            // Must run after SetUserRoom, since userRoom is null until then. timeoutSeconds is
            // copied as an int here, so a later SetTimeoutSeconds does not reach this correlator.
            this.responseCorrelator = new ResponseCorrelator(5, this.timeoutSeconds);
            this.userRoom.SomeOneDisconnected += new ESBasic.CbGeneric<PeerSession, CloseReason>(this.OnSomeOneDisconnected);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSomeOneDisconnected(PeerSession session, CloseReason reason)
        {
            // Discards fragments stored for a user who disconnected, so partly received blobs from
            // that user do not stay in the store.
            this.blobFragmentStore.RemoveUserBlobs(session.UserID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanProcess(int messageType)
        {
            // Throws if SetCustomizeMessageType was never called.
            return this.customizeMessageType.Contains(messageType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IPacket ProcessMessage(IPacket request)
        {
            IMessage header = request.Header;
            int messageType = header.MessageType;

            // Raised for every incoming type except Ack and BlobInformation that carries a
            // contract, before any routing,
            // so it also fires for packets about to be relayed and for Request and Response.
            // Fragments carry a BlobFragmentContract, and acks are built in this class with no
            // payload, so neither is decoded as a BinaryInformationContract.
            if (this.InformationReceived != null && messageType != this.customizeMessageType.Ack && messageType != this.customizeMessageType.BlobInformation)
            {
                SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract contract = this.messageCodec.Create<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(request);
                if (contract != null)
                {
                    SOLTADEX.Communication.Plus.Application.Information information = new SOLTADEX.Communication.Plus.Application.Information(header.UserID, header.DestUserID, contract.InformationType, contract.Content);
                    this.InformationReceived(information);
                }
            }

            if (messageType == this.customizeMessageType.InformationBySend || messageType == this.customizeMessageType.InformationByPost)
            {
                // If IsEmptyOrMatch rejects DestUserID, the packet is forwarded to that user and
                // not handled here. Otherwise it is handled locally. Every branch below follows
                // this rule.
                if (!StringValidator.IsEmptyOrMatch(header.DestUserID))
                {
                    // InformationByPost takes the needAck path, InformationBySend the plain one.
                    this.RelayToUser(request, messageType == this.customizeMessageType.InformationByPost, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
                    return null;
                }
                SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract contract = this.messageCodec.Create<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(request);
                this.serverHandler.HandleInformation(header.UserID, contract.InformationType, contract.Content);
                return null;
            }

            if (messageType == this.customizeMessageType.BlobInformation)
            {
                if (!StringValidator.IsEmptyOrMatch(header.DestUserID))
                {
                    // Fragments are forwarded one at a time and are never reassembled on the
                    // relaying side.
                    this.RelayToUser(request, true, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
                    return null;
                }
                SOLTADEX.Communication.Plus.Application.BlobFragmentContract fragment = this.messageCodec.Create<SOLTADEX.Communication.Plus.Application.BlobFragmentContract>(request);
                // Only a non-null result from the store reaches the handler.
                SOLTADEX.Communication.Plus.Application.Information information = (SOLTADEX.Communication.Plus.Application.Information) this.blobFragmentStore.ReceiveBlobFragment(header.UserID, header.DestUserID, fragment);
                if (information != null)
                {
                    this.serverHandler.HandleInformation(header.UserID, information.InformationType, information.Content);
                }
                return null;
            }

            if (messageType == this.customizeMessageType.InformationNeedAck)
            {
                if (!StringValidator.IsEmptyOrMatch(header.DestUserID))
                {
                    this.RelayToUser(request, true, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
                    return null;
                }
                // The ack is derived from the incoming header, so it keeps the MessageID that the
                // sender's SendAsync waits on. It is sent before HandleInformation runs, so the
                // sender is acknowledged even if the handler throws.
                IMessage ackHeader = (IMessage) this.messageCodec.Normalize(header);
                ackHeader.MessageType = this.customizeMessageType.Ack;
                IPacket ack = this.messageCodec.Attach222<DefaultPayload>(ackHeader, null);
                this.outboundChannel.Reset(ack, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
                SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract contract = this.messageCodec.Create<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(request);
                this.serverHandler.HandleInformation(header.UserID, contract.InformationType, contract.Content);
                return null;
            }

            if (messageType == this.customizeMessageType.Response || messageType == this.customizeMessageType.Ack)
            {
                if (!StringValidator.IsEmptyOrMatch(header.DestUserID))
                {
                    this.RelayToUser(request, true, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
                    return null;
                }
                // Acks and responses meant for this client go to the correlator, which matches
                // them to waiting senders or registered callbacks.
                this.responseCorrelator.PushResponse(request);
                return null;
            }

            if (messageType == this.customizeMessageType.Request)
            {
                if (!StringValidator.IsEmptyOrMatch(header.DestUserID))
                {
                    this.RelayToUser(request, true, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
                    return null;
                }
                IMessage responseHeader = (IMessage) this.messageCodec.Normalize(header);
                responseHeader.MessageType = this.customizeMessageType.Response;
                SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract query = this.messageCodec.Create<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(request);
                SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract result = null;
                // The finally block sends a response even when HandleQuery throws. In that case
                // result is still null, so the requester gets a null contract: Receive turns that
                // into a CommunicationException, and OnQueryResponse passes it to the callback as
                // an error. The exception still leaves ProcessMessage.
                try
                {
                    byte[] answer = (byte[]) this.serverHandler.HandleQuery(header.UserID, query.InformationType, query.Content);
                    result = new SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract(answer);
                }
                finally
                {
                    IPacket response = this.messageCodec.Attach222<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(responseHeader, result);
                    this.outboundChannel.TryRemove(response, header.UserID, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
                }
                return null;
            }

            // Types not handled above are consumed with no reply.
            return null;
        }

        /// <summary>
        /// Sends to an online destination, using TryRemove when needAck is set and TrySendTo
        /// otherwise. For an offline destination it reports TransmitFailed instead and sends
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RelayToUser(IPacket packet, bool needAck, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action)
        {
            IMessage header = packet.Header;
            if (this.onlineUserList.IsUserOnLine(header.DestUserID))
            {
                if (needAck)
                {
                    this.outboundChannel.TryRemove(packet, header.DestUserID, action);
                }
                else
                {
                    this.outboundChannel.TrySendTo(packet, header.DestUserID, action);
                }
                return;
            }

            SOLTADEX.Communication.Plus.Application.Information information;
            if (header.MessageType == this.customizeMessageType.BlobInformation)
            {
                // Only one fragment is at hand here, so the failure report carries the fragment's
                // information type with null content.
                SOLTADEX.Communication.Plus.Application.BlobFragmentContract fragment = this.messageCodec.Create<SOLTADEX.Communication.Plus.Application.BlobFragmentContract>(packet);
                information = new SOLTADEX.Communication.Plus.Application.Information(header.UserID, header.DestUserID, fragment.InformationType, null);
            }
            else
            {
                SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract contract = this.messageCodec.Create<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(packet);
                information = new SOLTADEX.Communication.Plus.Application.Information(header.UserID, header.DestUserID, contract.InformationType, contract.Content);
            }

            // With no subscriber, a message to an offline user is dropped without notice.
            if (this.TransmitFailed != null)
            {
                this.TransmitFailed(information);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Send(string destUserID, int messageType, byte[] content)
        {
            IPacket packet = this.messageCodec.Bind222<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(StringTable.GetString(152308), this.customizeMessageType.InformationBySend, new SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract(messageType, content), destUserID);
            this.outboundChannel.TrySendTo(packet, destUserID, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendAsync(string destUserID, int messageType, byte[] content)
        {
            IPacket packet = this.messageCodec.Bind222<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(StringTable.GetString(152308), this.customizeMessageType.InformationNeedAck, new SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract(messageType, content), destUserID);
            this.outboundChannel.TrySendTo(packet, destUserID, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
            // Waits on the Ack matched by this packet's MessageID.
            this.responseCorrelator.PickupResponse(this.customizeMessageType.Ack, packet.Header.MessageID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Send(string destUserID, int messageType, byte[] content, bool needResult, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action)
        {
            // needResult selects InformationByPost and the TryRemove path. Otherwise
            // InformationBySend and TrySendTo. The channel's bool result is returned as is.
            int informationType = needResult ? this.customizeMessageType.InformationByPost : this.customizeMessageType.InformationBySend;
            IPacket packet = this.messageCodec.Bind222<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(StringTable.GetString(152308), informationType, new SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract(messageType, content), destUserID);
            if (needResult)
            {
                return this.outboundChannel.TryRemove(packet, destUserID, action);
            }
            return this.outboundChannel.TrySendTo(packet, destUserID, action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Receive(string destUserID, int messageType, byte[] content)
        {
            // An offline destination throws at once instead of waiting for a response that cannot
            // come.
            if (!this.userRoom.IsUserOnLine(destUserID))
            {
                throw new Exception(string.Format(StringTable.GetString(207026), destUserID));
            }

            IPacket packet = this.messageCodec.Bind222<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(StringTable.GetString(152308), this.customizeMessageType.Request, new SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract(messageType, content), destUserID);
            this.outboundChannel.TrySendTo(packet, destUserID, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
            // The response is matched by MessageID and type Response.
            IPacket response = (IPacket) this.responseCorrelator.PickupResponse(this.customizeMessageType.Response, ((IMessage) packet.Header).MessageID);
            SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract information = this.messageCodec.Create<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(response);
            // A null contract is what a failing remote query sends back (see the Request branch),
            // so it surfaces here as a CommunicationException.
            if (information == null)
            {
                string message = string.Format(StringTable.GetString(198388), destUserID, messageType);
                throw new CommunicationException(message);
            }
            return information.Content;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendWithCallback(string destUserID, int messageType, byte[] content, ErrorCallback callback, object state)
        {
            if (!this.userRoom.IsUserOnLine(destUserID))
            {
                throw new Exception(string.Format(StringTable.GetString(207026), destUserID));
            }

            IPacket packet = this.messageCodec.Bind222<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(StringTable.GetString(152308), this.customizeMessageType.Request, new SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract(messageType, content), destUserID);
            // The callback is registered before the packet goes out, so a fast response cannot
            // arrive before its MessageID is known to the correlator.
            this.responseCorrelator.RegisterCallback(this.customizeMessageType.Response, packet.Header.MessageID, new NotificationTarget(this.OnQueryResponse), new CallbackBinding(callback, state));
            this.outboundChannel.TrySendTo(packet, destUserID, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnQueryResponse(Exception ex, IPacket response, object state)
        {
            CallbackBinding binding = (CallbackBinding) state;
            byte[] content = null;
            if (ex == null)
            {
                SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract information = this.messageCodec.Create<SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract>(response);
                if (information != null)
                {
                    content = information.Content;
                }
                else
                {
                    // Turns a null contract into an error, so the callback always gets either
                    // content or an exception.
                    ex = new CommunicationException(StringTable.GetString(198520));
                }
            }

            ErrorCallback callback = binding.GetCallback();
            // With no callback the outcome is dropped.
            if (callback != null)
            {
                callback(ex, content, binding.GetState());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendFragmented(string destUserID, int messageType, byte[] content, int packagegedSize)
        {
            // Null or empty content, a null destination or an offline user return without sending
            // anything, and TransmitFailed is not raised.
            if (content == null || content.Length == 0 || destUserID == null || !this.userRoom.IsUserOnLine(destUserID))
            {
                return;
            }

            // Zero would divide by zero in the fragment count below.
            if (packagegedSize == 0)
            {
                throw new ArgumentException(StringTable.GetString(186336));
            }

            // Interlocked keeps blob ids distinct across concurrent calls. The first id is 1.
            int blobId = Interlocked.Increment(ref this.blobIdSeed);
            // Ceiling division, e.g. 2500 bytes in 1000-byte pieces gives 2 + 1 = 3 fragments of
            // 1000, 1000 and 500. With 2000 bytes the remainder is 0, so there are 2 full
            // fragments.
            int fragmentCount = content.Length / packagegedSize;
            if ((content.Length % packagegedSize) > 0)
            {
                fragmentCount++;
            }

            for (int index = 0; index < fragmentCount; index++)
            {
                byte[] buffer;
                if (index < fragmentCount - 1)
                {
                    buffer = new byte[packagegedSize];
                }
                else
                {
                    buffer = new byte[content.Length - index * packagegedSize];
                }
                Buffer.BlockCopy(content, index * packagegedSize, buffer, 0, buffer.Length);

                // Only the final fragment is flagged as last. Indexes run from 0 to fragmentCount
                // - 1.
                SOLTADEX.Communication.Plus.Application.BlobFragmentContract fragment = new SOLTADEX.Communication.Plus.Application.BlobFragmentContract(blobId, messageType, index, buffer, index == fragmentCount - 1);
                IPacket packet = this.messageCodec.Bind222<SOLTADEX.Communication.Plus.Application.BlobFragmentContract>(StringTable.GetString(152308), this.customizeMessageType.BlobInformation, fragment, destUserID);
                this.outboundChannel.TrySendTo(packet, destUserID, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
            }
        }

        // Properties
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMessageCodec(IPacketFactory value)
        {
            this.messageCodec = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetOutboundChannel(IChannelSender value)
        {
            this.outboundChannel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SOLTADEX.Communication.Plus.Application.CustomizeInfo.CustomizeMessageTypeRoom GetCustomizeMessageType()
        {
            return this.customizeMessageType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCustomizeMessageType(SOLTADEX.Communication.Plus.Application.CustomizeInfo.CustomizeMessageTypeRoom value)
        {
            this.customizeMessageType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetServerHandler(IRequestHandler value)
        {
            this.serverHandler = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChatClient6 GetUserRoom()
        {
            return this.userRoom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUserRoom(ChatClient6 value)
        {
            this.userRoom = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetTimeoutSeconds()
        {
            return this.timeoutSeconds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTimeoutSeconds(int value)
        {
            this.timeoutSeconds = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetOnlineUserList(IMemberSink value)
        {
            this.onlineUserList = value;
        }
    }
}
