using System;
using System.Linq;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application;
using ESBasic;
using BinaryInformationContract = SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract;


namespace App.CustomizeMessaging
{
    /// <summary>
    /// Handles the custom message types named by the message type room. The gateway, room, handler
    /// and sender must all be set before messages arrive, since every path dereferences them
    /// without a null check.
    /// </summary>
    internal class CustomizeMessageProcessor : Catalog.IMessageHandler
    {
        ytAYlPKrTWpIsuRIJO8.BlobFragmentService blobFragmentService;
        CbGeneric<string, int, byte[], string> handleInformationCallback=null;
        ChannelProvider.IChannelProvider channelProvider = null;
        CustomizeMessageTypeRoom messageTypeRoom = null;
        ICustomizeHandler customizeHandler = null;
        HXsWGlLHpKXJIKuvPgM.Channel2 sender = null;

        /// <summary>
        /// Subscribers are called only for BlobByRapidEngine blobs. With no subscriber, such a blob
        /// is dropped after it is rebuilt.
        /// </summary>
        internal event CbGeneric<string, int, byte[], string> BlobReceived
        {
            add { this.handleInformationCallback += value; }
            remove { this.handleInformationCallback -= value; }
        }

        public CustomizeMessageProcessor()
        {
            this.blobFragmentService = new ytAYlPKrTWpIsuRIJO8.BlobFragmentService();
            this.channelProvider = null;
            this.messageTypeRoom = null;
            this.sender = null;
        }

        public void AddBlobReceivedHandler(CbGeneric<string, int, byte[], string> handler)
        {
            this.BlobReceived += handler;
        }

        public void SetGateway(ChannelProvider.IChannelProvider value)
        {
            this.channelProvider = value;
        }

        public ESPlus.Application.CustomizeInfo.CustomizeMessageTypeRoom GetMessageTypeRoom()
        {
            return this.messageTypeRoom;
        }

        public void SetMessageTypeRoom(ESPlus.Application.CustomizeInfo.CustomizeMessageTypeRoom value)
        {
            this.messageTypeRoom = value;
        }

        public void SetCustomizeHandler(ESPlus.Application.CustomizeInfo.ICustomizeHandler value)
        {
            this.customizeHandler = value;
        }

        public void SetSender(HXsWGlLHpKXJIKuvPgM.Channel2 value)
        {
            this.sender = value;
        }

        public bool CanProcess(int messageType)
        {
            // Throws if SetMessageTypeRoom has not been called, because the cast of null succeeds
            // and Contains is then called on null.
            return ((ESPlus.Core.BaseMessageTypeRoom)this.messageTypeRoom).Contains(messageType);
        }

        /// <summary>
        /// Always returns null. A reply to an acknowledged message or a query goes out through the
        /// sender instead.
        /// </summary>
        public PacketContract.IPacketContract ProcessMessage(PacketContract.IPacketContract request)
        {
            PacketContract.IPacketContract resp = null;
            string oppoUserID;

            if (request.Header.MessageType == this.messageTypeRoom.InformationBySend//Information
                || request.Header.MessageType == this.messageTypeRoom.InformationByPost)
            {
                BinaryInformationContract contract = this.channelProvider.CreateChannel<BinaryInformationContract>(request);
                oppoUserID = request.Header.UserID;

                // A sender that is a server user reaches the handler as a null user ID.
                if (ESFramework.NetServer.IsServerUser(oppoUserID))//来自终端，提交给客户端
                {
                    oppoUserID = null;
                }

                this.customizeHandler.HandleInformation(oppoUserID, contract.InformationType, contract.Content);//通知客户端，让客户端处理

                return null;
            }


            if (request.Header.MessageType == this.messageTypeRoom.BlobInformation
                || request.Header.MessageType == this.messageTypeRoom.BlobByRapidEngine)
            {
                ESPlus.Application.BlobFragmentContract chunk = this.channelProvider.CreateChannel<ESPlus.Application.BlobFragmentContract>(request);
                ESPlus.Application.Information info = (ESPlus.Application.Information)this.blobFragmentService.ReceiveFragment(request.Header.UserID, (request.Header as uRIdgTLYPVFGItpNCOC.IMessageEnvelope).DestUserID, chunk);
                // A null result means there is nothing to deliver for this chunk yet, so no one is
                // notified.
                if (info == null)
                {
                    return null;
                }

                oppoUserID = request.Header.UserID;

                if (ESFramework.NetServer.IsServerUser(oppoUserID))//来自终端，提交给客户端
                {
                    oppoUserID = null;
                }

                // BlobInformation goes to the handler. BlobByRapidEngine content is read from
                // offset 0 as a BlobAndTagContract and goes to BlobReceived subscribers.
                if (request.Header.MessageType == this.messageTypeRoom.BlobInformation)
                {
                    this.customizeHandler.HandleInformation(oppoUserID, info.InformationType, info.Content);//通知客户端，让客户端处理
                }
                else if (handleInformationCallback != null)
                {
                    BlobAndTagContract blobAndTag = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<BlobAndTagContract>(info.Content, 0);
                    handleInformationCallback(oppoUserID, info.InformationType, blobAndTag.Message, blobAndTag.Tag);
                }
                return null;
            }

            if (request.Header.MessageType == this.messageTypeRoom.InformationNeedAck)
            {
                // The ack is sent before the handler runs, so the sender is acknowledged even if
                // handling then throws.
                uRIdgTLYPVFGItpNCOC.IMessageEnvelope header = this.channelProvider.Wrap(request.Header);

                header.MessageType = this.messageTypeRoom.Ack;//回复
                resp = this.channelProvider.FindChannel222<Bootstrap10.StartupInitializer>(header, null);
                this.sender.Send(resp, false, ESFramework.ActionTypeOnChannelIsBusy.Continue);

                BinaryInformationContract contract = this.channelProvider.CreateChannel<BinaryInformationContract>(request);

                oppoUserID = request.Header.UserID;

                if (ESFramework.NetServer.IsServerUser(oppoUserID))//来自终端，提交给客户端
                {
                    oppoUserID = null;
                }

                this.customizeHandler.HandleInformation(oppoUserID, contract.InformationType, contract.Content);//通知客户端，让客户端处理

                return null;
            }

            if (request.Header.MessageType == this.messageTypeRoom.Request)//A向B发起，B接收处理并回复
            {
                uRIdgTLYPVFGItpNCOC.IMessageEnvelope header = this.channelProvider.Wrap(request.Header);
                // The reply reuses the request's envelope, so its type must change to Response or
                // it would be taken as a new request.
                header.MessageType = this.messageTypeRoom.Response;//必须修改为回复类型

                BinaryInformationContract contract = this.channelProvider.CreateChannel<BinaryInformationContract>(request);
                BinaryInformationContract resultContract = null;

                try
                {
                    oppoUserID = request.Header.UserID;

                    if (ESFramework.NetServer.IsServerUser(oppoUserID))//来自终端，提交给客户端
                    {
                        oppoUserID = null;
                    }

                    byte[] result = this.customizeHandler.HandleQuery(oppoUserID, contract.InformationType, contract.Content);//通知客户端，让客户端处理

                    resultContract = new BinaryInformationContract(result);
                }
                finally
                {
                    // Runs even if HandleQuery throws. The reply then carries a null contract, and
                    // the exception still propagates after the send.
                    resp = this.channelProvider.FindChannel222<BinaryInformationContract>(header, resultContract);
                    this.sender.Send(resp, true, ESFramework.ActionTypeOnChannelIsBusy.Continue);
                }
            }

            return null;
        }
    }

}
