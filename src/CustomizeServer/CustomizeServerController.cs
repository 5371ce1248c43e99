using System;
using System.Threading;
using ESBasic;
using ESBasic.Loggers;

using ESPlus.Advanced;
using ESPlus.Application;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.CustomizeInfo.Server;
using ESPlus.Serialization;

using ESFramework.Server.UserManagement;

using Catalog;
using ChannelProvider;
using Messaging.Senders;
using PacketContract;
using Resources3;
using Rpc.Queues;
using WorkDispatch;
using uRIdgTLYPVFGItpNCOC;
using wc9sk7LR6jWNhgyP4ep;
using ytAYlPKrTWpIsuRIJO8;
using BinaryInformationContract = SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract;

namespace CustomizeServer
{
    /// <summary>
    /// 定制控制器
    /// </summary>
    internal class CustomizeServerController : IMessageHandler, ICustomizeController
    {
        #region 字段
        private BlobFragmentService blobFragmentService;
        private IRpcQueue responseTracker;
        private IChannelProvider channelProvider;
        private IMessageSender messageSender;
        private CustomizeMessageTypeRoom messageTypeRoom;
        private ICustomizeHandler customizeHandler;
        private IUserManager userManager;
        private int defaultTimeout;
        private IPlatformUserManager platformUserManager;
        protected IAgileLogger logger;
        private WorkProcessorPool workProcessorPool;
        private int transactionIDIndex;
        #endregion

        #region 事件
        public event CbGeneric<Information> InformationReceived;

        public event CbGeneric<Information> TransmitFailed;

        private event CbGeneric<string, int, byte[], string> BlobReceived;
        #endregion ///:事件

        #region 构造函数
        /// <summary>
        /// 初始化CustomizeServerController类的新实例。
        /// </summary>
        public CustomizeServerController()
        {
            this.blobFragmentService = new BlobFragmentService();
            // Read only when Configure builds the response tracker.
            this.defaultTimeout = 60;
            // The logger is never null. SetLogger ignores null and keeps the current logger.
            this.logger = new EmptyAgileLogger();
        }
        #endregion

        #region 属性
        internal void AddBlobHandler(CbGeneric<string, int, byte[], string> handler)
        {
            this.BlobReceived += handler;
        }

        internal void RemoveBlobHandler(CbGeneric<string, int, byte[], string> handler)
        {
            this.BlobReceived -= handler;
        }

        public void SetMessageTransport(IChannelProvider provider)
        {
            this.channelProvider = provider;
        }

        public void SetChannelSender(IMessageSender sender)
        {
            this.messageSender = sender;
        }

        public CustomizeMessageTypeRoom GetMessageTypeRoom()
        {
            return this.messageTypeRoom;
        }

        public void SetMessageTypeRoom(CustomizeMessageTypeRoom room)
        {
            this.messageTypeRoom = room;
        }

        public void SetCustomizeHandler(ICustomizeHandler handler)
        {
            this.customizeHandler = handler;
        }

        public IUserManager GetUserManager()
        {
            return this.userManager;
        }

        public void SetUserManager(IUserManager manager)
        {
            this.userManager = manager;
        }

        public int GetDefaultTimeout()
        {
            return this.defaultTimeout;
        }

        public void SetDefaultTimeout(int timeout)
        {
            this.defaultTimeout = timeout;
        }

        public void SetPlatformUserManager(IPlatformUserManager manager)
        {
            this.platformUserManager = manager;
        }

        public void SetLogger(IAgileLogger agileLogger)
        {
            if (agileLogger != null)
            {
                this.logger = agileLogger;
            }
        }

        internal WorkProcessorPool GetMessageDispatcher()
        {
            return this.workProcessorPool;
        }
        #endregion ///:属性

        #region 方法

        #region ICustomizeController 成员

        public void Configure(CustomizeInfoHandleMode mode, int blobSynTransThresholdValue)
        {
            // The tracker captures defaultTimeout at this point, so SetDefaultTimeout must be
            // called before Configure. Later changes do not reach it. userManager must also
            // already be set, or the next line throws.
            this.responseTracker = new Messaging7.ResponseTracker(5, this.defaultTimeout);
            this.userManager.SomeOneDisconnected += new CbGeneric<UserData, ESFramework.Server.DisconnectedType>(userManager_SomeOneDisconnected);

            if (mode == CustomizeInfoHandleMode.TaskQueue)
            {
                // The pool exists only in TaskQueue mode. Otherwise DispatchMessage handles
                // packets inline on the receiving thread, and handler exceptions escape
                // ProcessMessage instead of being logged by CommonHandle.
                this.workProcessorPool = new WorkProcessorPool(blobSynTransThresholdValue, new CbGeneric<IPacketContract>(this.CommonHandle));
            }
        }

        private void userManager_SomeOneDisconnected(UserData userData, ESFramework.Server.DisconnectedType disType)
        {
            // Drops any half-received blob from the disconnected user so its fragments are not
            // kept.
            this.blobFragmentService.RemoveSession(userData.UserID);
        }

        public bool CanProcess(int messageType)
        {
            return this.messageTypeRoom.Contains(messageType);
        }

        /// <summary>
        /// Worker entry point. Exceptions are logged here so one bad packet does not stop the pool.
        /// </summary>
        private void CommonHandle(IPacketContract a)
        {
            try
            {
                this.HandleMessage(a);
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, StringTable.GetString(214022), ErrorLevel.Standard);
            }
        }

        /// <summary>
        /// 处理消息。
        /// </summary>
        private void HandleMessage(IPacketContract p)
        {
            int messageType = p.Header.MessageType;
            BinaryInformationContract binary;

            if (messageType == this.messageTypeRoom.InformationBySend || messageType == this.messageTypeRoom.InformationByPost)
            {
                binary = this.channelProvider.CreateChannel<BinaryInformationContract>(p);
                this.customizeHandler.HandleInformation(p.Header.UserID, binary.InformationType, binary.Content);
            }
            else if (messageType == this.messageTypeRoom.BlobInformation || messageType == this.messageTypeRoom.BlobByRapidEngine)
            {
                BlobFragmentContract frag = this.channelProvider.CreateChannel<BlobFragmentContract>(p);
                // Returns null until the fragment flagged as last has arrived. Fragments are
                // tracked per sender and destination user.
                Information info = this.blobFragmentService.ReceiveFragment(p.Header.UserID, p.Header.DestUserID, frag);
                if (info == null)
                {
                    return;
                }

                // BlobInformation goes to customizeHandler. BlobByRapidEngine carries a tagged
                // blob for BlobReceived and is discarded when nobody has subscribed.
                if (messageType == this.messageTypeRoom.BlobInformation)
                {
                    this.customizeHandler.HandleInformation(p.Header.UserID, info.InformationType, info.Content);
                }
                else if (this.BlobReceived != null)
                {
                    ICompactSerializer serializer = CompactPropertySerializer.Default;
                    // Reverses the wrapping done in SendTaggedBlob.
                    BlobAndTagContract blob = serializer.Deserialize<BlobAndTagContract>(info.Content, 0);
                    this.BlobReceived(p.Header.UserID, info.InformationType, blob.Message, blob.Tag);
                }
            }
            else if (messageType == this.messageTypeRoom.InformationNeedAck)
            {
                // The Ack reuses the incoming header with only the type changed, so its MessageID
                // matches the one the sender is waiting on. It is sent before HandleInformation,
                // so the sender is acknowledged even if the handler throws.
                IMessageEnvelope ackHeader = this.channelProvider.Wrap(p.Header);
                ackHeader.MessageType = this.messageTypeRoom.Ack;
                IPacketContract ackP = this.channelProvider.FindChannel222<Bootstrap10.StartupInitializer>(ackHeader, null);
                this.messageSender.SendMessageOnBusy(ackP, ESFramework.ActionTypeOnChannelIsBusy.Continue);

                binary = this.channelProvider.CreateChannel<BinaryInformationContract>(p);
                this.customizeHandler.HandleInformation(p.Header.UserID, binary.InformationType, binary.Content);
            }
            else if (messageType == this.messageTypeRoom.Request)
            {
                IMessageEnvelope respHeader = this.channelProvider.Wrap(p.Header);
                respHeader.MessageType = this.messageTypeRoom.Response;
                binary = this.channelProvider.CreateChannel<BinaryInformationContract>(p);

                BinaryInformationContract retBinary = null;
                try
                {
                    byte[] result = this.customizeHandler.HandleQuery(p.Header.UserID, binary.InformationType, binary.Content);
                    retBinary = new BinaryInformationContract(result);
                }
                finally
                {
                    // This runs in finally so the requester always gets a Response carrying the
                    // request's MessageID, even when HandleQuery throws. In that case retBinary
                    // stays null, and a null body is what QueryLocalClient and
                    // SendResponseCallback treat as a failed query. The exception still propagates
                    // after the send.
                    IPacketContract retP = this.channelProvider.FindChannel222<BinaryInformationContract>(respHeader, retBinary);
                    this.messageSender.SendMessageToAddress(retP, p.Header.UserID, ESFramework.ActionTypeOnChannelIsBusy.Continue);
                }
            }
        }

        /// <summary>
        /// 若存在任务池，则放入任务池，否则直接处理。
        /// </summary>
        private void DispatchMessage(IPacketContract a)
        {
            if (this.workProcessorPool != null)
            {
                this.workProcessorPool.Enqueue(a);
            }
            else
            {
                this.HandleMessage(a);
            }
        }

        public IPacketContract ProcessMessage(IPacketContract inP)
        {
            int messageType = inP.Header.MessageType;

            // This fires for every routed type except Ack, the two blob types and packets with no
            // body. It runs before
            // routing, for packets bound for the server as well as packets forwarded to other
            // users.
            if (this.InformationReceived != null
                && messageType != this.messageTypeRoom.Ack
                && messageType != this.messageTypeRoom.BlobInformation
                && messageType != this.messageTypeRoom.BlobByRapidEngine)
            {
                BinaryInformationContract binary = this.channelProvider.CreateChannel<BinaryInformationContract>(inP);
                if (binary != null)
                {
                    Information info = new Information(inP.Header.UserID, inP.Header.DestUserID, binary.InformationType, binary.Content);
                    this.InformationReceived(info);
                }
            }

            if (messageType == this.messageTypeRoom.InformationBySend || messageType == this.messageTypeRoom.InformationByPost)
            {
                if (ESFramework.NetServer.IsServerUser(inP.Header.DestUserID))
                {
                    this.DispatchMessage(inP);
                }
                else
                {
                    this.TransmitMessage(inP, messageType == this.messageTypeRoom.InformationByPost, ESFramework.ActionTypeOnChannelIsBusy.Continue);
                }
            }
            else if (messageType == this.messageTypeRoom.BlobInformation
                || messageType == this.messageTypeRoom.BlobByRapidEngine
                || messageType == this.messageTypeRoom.InformationNeedAck
                || messageType == this.messageTypeRoom.Request)
            {
                if (ESFramework.NetServer.IsServerUser(inP.Header.DestUserID))
                {
                    this.DispatchMessage(inP);
                }
                else
                {
                    // Blob, ack-required and request packets are always forwarded by address,
                    // whatever their original send mode.
                    this.TransmitMessage(inP, true, ESFramework.ActionTypeOnChannelIsBusy.Continue);
                }
            }
            else if (messageType == this.messageTypeRoom.Response || messageType == this.messageTypeRoom.Ack)
            {
                if (ESFramework.NetServer.IsServerUser(inP.Header.DestUserID))
                {
                    // A Response or Ack addressed to the server completes whichever PickupResponse
                    // or RegisterCallback is waiting on its MessageID.
                    this.responseTracker.PushResponse(inP);
                }
                else
                {
                    this.TransmitMessage(inP, true, ESFramework.ActionTypeOnChannelIsBusy.Continue);
                }
            }

            // Always null. Replies go out separately through messageSender.
            return null;
        }

        /// <summary>
        /// 转发消息。目标用户不在线时触发TransmitFailed事件（Blob消息除外）。
        /// </summary>
        private void TransmitMessage(IPacketContract p, bool byPost, ESFramework.ActionTypeOnChannelIsBusy type)
        {
            string destUserID = p.Header.DestUserID;
            // Online status here comes from platformUserManager, while the local send methods
            // check userManager.
            if (this.platformUserManager.IsUserOnLine(destUserID))
            {
                if (byPost)
                {
                    this.messageSender.SendMessageToAddress(p, destUserID, type);
                }
                else
                {
                    this.messageSender.SendMessage(p, destUserID, type);
                }
                return;
            }

            int messageType = p.Header.MessageType;
            // Blob packets carry a BlobFragmentContract, not a BinaryInformationContract, so
            // undeliverable fragments are dropped without raising TransmitFailed.
            if (messageType == this.messageTypeRoom.BlobByRapidEngine || messageType == this.messageTypeRoom.BlobInformation)
            {
                return;
            }

            BinaryInformationContract binary = this.channelProvider.CreateChannel<BinaryInformationContract>(p);
            if (binary == null)
            {
                return;
            }
            Information info = new Information(p.Header.UserID, destUserID, binary.InformationType, binary.Content);
            if (this.TransmitFailed != null)
            {
                this.TransmitFailed(info);
            }
        }

        /// <summary>
        /// 发送带标签的Blob，会自动分片。
        /// </summary>
        internal void SendTaggedBlob(string userID, int informationType, byte[] content, string tag, int fragmentSize)
        {
            // Content and tag are packed into one payload and sent as BlobByRapidEngine, which
            // HandleMessage unpacks for BlobReceived.
            BlobAndTagContract btContract = new BlobAndTagContract(content, tag);
            ICompactSerializer serializer = CompactPropertySerializer.Default;
            byte[] btsInner = serializer.Serialize<BlobAndTagContract>(btContract);
            this.SendBlobFragments(userID, informationType, btsInner, fragmentSize, this.messageTypeRoom.BlobByRapidEngine);
        }

        /// <summary>
        /// 向指定的本地客户端异步发送消息。
        /// </summary>
        public void Send(string userID, int informationType, byte[] content)
        {
            // Fire-and-forget with no online check, unlike SendCertainlyToLocalClient.
            IPacketContract retP = this.channelProvider.ConnectChannel222<BinaryInformationContract>(StringTable.GetString(152308), this.messageTypeRoom.InformationBySend, new BinaryInformationContract(informationType, content), userID);
            this.messageSender.SendMessage(retP, userID, ESFramework.ActionTypeOnChannelIsBusy.Continue);
        }

        public void SendCertainlyToLocalClient(string userID, int informationType, byte[] content)
        {
            // Only users online in the local userManager are accepted.
            if (!this.userManager.IsUserOnLine(userID))
            {
                throw new Exception(string.Format(StringTable.GetString(207026), userID));
            }

            IPacketContract retP = this.channelProvider.ConnectChannel222<BinaryInformationContract>(StringTable.GetString(152308), this.messageTypeRoom.InformationNeedAck, new BinaryInformationContract(informationType, content), userID);
            this.messageSender.SendMessage(retP, userID, ESFramework.ActionTypeOnChannelIsBusy.Continue);
            // Waits for the Ack matching this message's ID instead of returning right after the
            // send.
            this.responseTracker.PickupResponse(this.messageTypeRoom.Ack, retP.Header.MessageID);
        }

        public void SendCertainlyToLocalClient(string userID, int informationType, byte[] content, ResultHandler rp, object tag)
        {
            if (!this.userManager.IsUserOnLine(userID))
            {
                throw new Exception(string.Format(StringTable.GetString(207026), userID));
            }

            IPacketContract retP = this.channelProvider.ConnectChannel222<BinaryInformationContract>(StringTable.GetString(152308), this.messageTypeRoom.InformationNeedAck, new BinaryInformationContract(informationType, content), userID);
            // The callback is registered before sending, so an Ack that arrives quickly is never
            // pushed before anyone is waiting for it.
            this.responseTracker.RegisterCallback(this.messageTypeRoom.Ack, retP.Header.MessageID, new ResponseCallback(SendProcessCallback), new CallbackState<ResultHandler>(rp, tag));
            this.messageSender.SendMessage(retP, userID, ESFramework.ActionTypeOnChannelIsBusy.Continue);
        }

        private void SendProcessCallback(Exception ex, IPacketContract p, object c)
        {
            // The state type must match what RegisterCallback was given. The handler receives true
            // only when no exception was reported.
            CallbackState<ResultHandler> callbackState = (CallbackState<ResultHandler>)c;
            if (callbackState.Handler != null)
            {
                callbackState.Handler(ex == null, callbackState.Tag);
            }
        }

        /// <summary>
        /// 发送信息。byPost为true时以转发方式发送。
        /// </summary>
        public bool Send(string userID, int informationType, byte[] content, bool byPost, ESFramework.ActionTypeOnChannelIsBusy type)
        {
            // byPost selects both the message type and the sender method. The sender's result is
            // returned.
            int messageType = byPost ? this.messageTypeRoom.InformationByPost : this.messageTypeRoom.InformationBySend;
            IPacketContract retP = this.channelProvider.ConnectChannel222<BinaryInformationContract>(StringTable.GetString(152308), messageType, new BinaryInformationContract(informationType, content), userID);
            if (byPost)
            {
                return this.messageSender.SendMessageToAddress(retP, userID, type);
            }

            return this.messageSender.SendMessage(retP, userID, type);
        }

        /// <summary>
        /// 向指定的本地客户端请求数据，并返回查询结果。
        /// </summary>
        public byte[] QueryLocalClient(string userID, int informationType, byte[] content)
        {
            if (!this.userManager.IsUserOnLine(userID))
            {
                throw new Exception(string.Format(StringTable.GetString(207026), userID));
            }

            IPacketContract retP = this.channelProvider.ConnectChannel222<BinaryInformationContract>(StringTable.GetString(152308), this.messageTypeRoom.Request, new BinaryInformationContract(informationType, content), userID);
            this.messageSender.SendMessage(retP, userID, ESFramework.ActionTypeOnChannelIsBusy.Continue);
            // Matches the reply by the request's MessageID.
            IPacketContract retPackage = this.responseTracker.PickupResponse(this.messageTypeRoom.Response, retP.Header.MessageID);
            BinaryInformationContract innerBinary = this.channelProvider.CreateChannel<BinaryInformationContract>(retPackage);

            // A null body means the client's query handler failed, so it becomes a
            // HandingException.
            if (innerBinary != null)
            {
                return innerBinary.Content;
            }

            string s = string.Format(StringTable.GetString(198388), userID, informationType);
            throw new HandingException(s);
        }

        public void QueryLocalClient(string userID, int informationType, byte[] content, CallbackHandler sp, object tag)
        {
            if (!this.userManager.IsUserOnLine(userID))
            {
                throw new Exception(string.Format(StringTable.GetString(207026), userID));
            }

            IPacketContract retP = this.channelProvider.ConnectChannel222<BinaryInformationContract>(StringTable.GetString(152308), this.messageTypeRoom.Request, new BinaryInformationContract(informationType, content), userID);
            // The callback is registered before sending, so a fast Response cannot reach the
            // tracker ahead of its registration.
            this.responseTracker.RegisterCallback(this.messageTypeRoom.Response, retP.Header.MessageID, new ResponseCallback(SendResponseCallback), new CallbackState<CallbackHandler>(sp, tag));
            this.messageSender.SendMessage(retP, userID, ESFramework.ActionTypeOnChannelIsBusy.Continue);
        }

        private void SendResponseCallback(Exception ex, IPacketContract p, object tag)
        {
            CallbackState<CallbackHandler> state = (CallbackState<CallbackHandler>)tag;

            byte[] bts = null;
            if (ex == null)
            {
                BinaryInformationContract innerBinary = this.channelProvider.CreateChannel<BinaryInformationContract>(p);
                if (innerBinary != null)
                {
                    bts = innerBinary.Content;
                }
                else
                {
                    // A Response with no body is reported as a failure, and bts stays null.
                    ex = new HandingException(StringTable.GetString(198520));
                }
            }

            if (state.Handler != null)
            {
                state.Handler(ex, bts, state.Tag);
            }
        }

        /// <summary>
        /// 异步的向指定的用户发送 Blob 信息，会自动分片。
        /// </summary>
        public void SendBlob(string userID, int tag, byte[] content, int size)
        {
            this.SendBlobFragments(userID, tag, content, size, this.messageTypeRoom.BlobInformation);
        }

        /// <summary>
        /// 将Blob分片发送。
        /// </summary>
        public void SendBlobFragments(string userID, int tag, byte[] content, int size, int realType)
        {
            // Null or empty content, a null user or an offline user returns silently without
            // sending anything.
            if (content == null || content.Length == 0 || userID == null || !this.userManager.IsUserOnLine(userID))
            {
                return;
            }

            // Zero would divide by zero below.
            if (size == 0)
            {
                throw new ArgumentException(StringTable.GetString(186336));
            }

            // Each call gets its own transaction ID, so two blobs sent at the same time to one
            // user keep their fragments apart. IDs start at 1 and wrap past int.MaxValue.
            int txID = Interlocked.Increment(ref this.transactionIDIndex);

            // Ceiling division. For example, 10 bytes with size 4 gives 2 full fragments plus 1
            // for the remainder, 3 in all. 8 bytes with size 4 gives exactly 2.
            int cnt = content.Length / size;
            if (content.Length % size > 0)
            {
                cnt++;
            }

            for (int i = 0; i < cnt; i++)
            {
                byte[] btsInner = null;
                if (i < cnt - 1)
                {
                    btsInner = new byte[size];
                }
                else
                {
                    // The last fragment takes what is left: 10 - 2 * 4 = 2 bytes in the example
                    // above.
                    btsInner = new byte[content.Length - i * size];
                }

                Buffer.BlockCopy(content, i * size, btsInner, 0, btsInner.Length);

                // The last flag tells the receiver that it can assemble the blob.
                BlobFragmentContract bfContract = new BlobFragmentContract(txID, tag, i, btsInner, i == cnt - 1);
                IPacketContract p = this.channelProvider.ConnectChannel222<BlobFragmentContract>(StringTable.GetString(152308), realType, bfContract, userID);
                this.messageSender.SendMessage(p, userID, ESFramework.ActionTypeOnChannelIsBusy.Continue);
            }
        }

        #endregion ///:ICustomizeController 成员

        #endregion ///:方法
    }
}
