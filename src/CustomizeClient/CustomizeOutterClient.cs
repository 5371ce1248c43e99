using System;
using System.Threading;
using ChannelProvider;
using ESFramework;
using ESPlus.Application;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.CustomizeInfo.Passive;
using ESPlus.Serialization;
using HXsWGlLHpKXJIKuvPgM;
using PacketContract;
using BinaryInformationContract = SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract;

namespace CustomizeClient
{
    // Own engine type, written from its callers: the client side of customize information. Plain
    // information goes as InformationBySend/ByPost, information that must arrive waits for an Ack,
    // queries wait for the Response, and blobs go as numbered fragments.
    internal class CustomizeOutterClient : ICustomizeOutter
    {
        private Channel2 sender;
        private IChannelProvider channelProvider;
        private CustomizeMessageTypeRoom room;
        private string currentUserID;
        private int blobID;

        public void SetSender(Channel2 value) { this.sender = value; }
        public void SetChannelProvider(IChannelProvider value) { this.channelProvider = value; }
        public void SetMessageTypeRoom(CustomizeMessageTypeRoom value) { this.room = value; }
        public void SetCurrentUserID(string value) { this.currentUserID = value; }

        private static string Target(string targetUserID)
        {
            return string.IsNullOrEmpty(targetUserID) ? ESFramework.NetServer.SystemUserID : targetUserID;
        }

        private IPacketContract Build(string targetUserID, int messageType, object body)
        {
            return this.channelProvider.ConnectChannel222<BinaryInformationContract>(this.currentUserID, messageType, (BinaryInformationContract)body, Target(targetUserID));
        }

        private bool Deliver(IPacketContract message, string targetUserID, bool post, ActionTypeOnChannelIsBusy action)
        {
            if (ESFramework.NetServer.IsServerUser(targetUserID))
            {
                return this.sender.Send(message, post, action);
            }
            return this.sender.SendByP2PChannel(message, ESFramework.Passive.ActionTypeOnNoP2PChannel.TransferByServer, post, targetUserID, action);
        }

        public void Send(int informationType, byte[] info)
        {
            this.Send(null, informationType, info);
        }

        public void Send(string targetUserID, int informationType, byte[] info)
        {
            this.Send(targetUserID, informationType, info, true, ActionTypeOnChannelIsBusy.Continue);
        }

        public bool Send(string targetUserID, int informationType, byte[] info, bool post, ActionTypeOnChannelIsBusy action)
        {
            int messageType = post ? this.room.InformationByPost : this.room.InformationBySend;
            IPacketContract message = this.Build(targetUserID, messageType, new BinaryInformationContract(informationType, info));
            return this.Deliver(message, targetUserID, post, action);
        }

        /// <summary>
        /// Returns once the receiver (or the server, for a user that is offline) acknowledged it.
        /// </summary>
        public void SendCertainly(string targetUserID, int informationType, byte[] info)
        {
            IPacketContract message = this.Build(targetUserID, this.room.InformationNeedAck, new BinaryInformationContract(informationType, info));
            this.sender.Request(message, new int?(this.room.Ack));
        }

        public void SendBlob(string targetUserID, int informationType, byte[] blob, int fragmentSize)
        {
            this.SendFragments(targetUserID, informationType, blob, fragmentSize, this.room.BlobInformation);
        }

        /// <summary>
        /// The engine's tagged blob: the content and tag are packed together and sent as fragments.
        /// </summary>
        public void SendMessage(string targetUserID, int informationType, byte[] content, string tag, int fragmentSize)
        {
            byte[] packed = CompactPropertySerializer.Default.Serialize<BlobAndTagContract>(new BlobAndTagContract(content, tag));
            this.SendFragments(targetUserID, informationType, packed, fragmentSize, this.room.BlobByRapidEngine);
        }

        private void SendFragments(string targetUserID, int informationType, byte[] blob, int fragmentSize, int messageType)
        {
            foreach (BlobFragmentContract contract in BlobFragmentContract.Split(Interlocked.Increment(ref this.blobID), informationType, blob, fragmentSize))
            {
                IPacketContract message = this.channelProvider.ConnectChannel222<BlobFragmentContract>(this.currentUserID, messageType, contract, Target(targetUserID));
                if (!this.Deliver(message, targetUserID, false, ActionTypeOnChannelIsBusy.Continue))
                {
                    throw new Exception("The blob could not be sent: the connection is down.");
                }
            }
        }

        public byte[] Query(int informationType, byte[] info)
        {
            return this.Query(null, informationType, info);
        }

        public byte[] Query(string targetUserID, int informationType, byte[] info)
        {
            IPacketContract request = this.Build(targetUserID, this.room.Request, new BinaryInformationContract(informationType, info));
            IPacketContract response = ESFramework.NetServer.IsServerUser(targetUserID)
                ? this.sender.Request(request, new int?(this.room.Response))
                : this.sender.RequestByP2PChannel(request, new int?(this.room.Response));
            BinaryInformationContract result = this.channelProvider.CreateChannel<BinaryInformationContract>(response);
            return result == null ? null : result.Content;
        }
    }
}
