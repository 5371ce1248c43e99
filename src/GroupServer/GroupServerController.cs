using System;
using System.Collections.Generic;
using System.Threading;
using Catalog;
using ChannelProvider;
using ESBasic;
using ESFramework;
using ESFramework.Server;
using ESFramework.Server.UserManagement;
using ESPlus.Application;
using ESPlus.Application.Group;
using ESPlus.Application.Group.Server;
using Messaging.Senders;
using PacketContract;
using ytAYlPKrTWpIsuRIJO8;
using UserContract = SOLTADEX.Communication.Plus.Application.Group.UserContract;

namespace GroupServer
{
    // Own engine type, written from its callers: sends group broadcasts on to the online members
    // of the group and tells a user's groupmates when the user comes online or goes offline.
    internal class GroupServerController : IMessageHandler, IGroupController
    {
        private GroupMessageTypeRoom room;
        private IChannelProvider channelProvider;
        private IMessageSender messageSender;
        private IUserManager userManager;
        private IGroupManager groupManager;
        private IPlatformUserManager platformUserManager;
        private readonly BlobFragmentService blobs = new BlobFragmentService();
        private int blobID;

        public event CbGeneric<string, string, int, byte[]> BroadcastReceived;

        public GroupServerController()
        {
            this.GroupNotifyEnabled = true;
        }

        /// <summary>
        /// Whether blobs broadcast by clients are also put together and raised by BroadcastReceived.
        /// </summary>
        public bool BroadcastBlobListened { get; set; }
        public bool GroupNotifyEnabled { get; set; }
        public bool UseGroupNotifyThread { get; set; }

        public void SetMessageTypeRoom(GroupMessageTypeRoom value) { this.room = value; }
        public void SetChannelProvider(IChannelProvider value) { this.channelProvider = value; }
        public void SetMessageSender(IMessageSender value) { this.messageSender = value; }
        public void SetUserManager(IUserManager value) { this.userManager = value; }
        public void SetGroupManager(IGroupManager value) { this.groupManager = value; }
        public void SetPlatformUserManager(IPlatformUserManager value) { this.platformUserManager = value; }

        public void Initialize()
        {
            if (this.userManager != null)
            {
                this.userManager.SomeOneConnected += new CbGeneric<UserData>(this.OnConnected);
                this.userManager.SomeOneDisconnected += new CbGeneric<UserData, DisconnectedType>(this.OnDisconnected);
            }
        }

        public bool CanProcess(int messageType)
        {
            return this.room.Contains(messageType);
        }

        private List<string> OnlineMembers(string groupID, string except)
        {
            if (this.groupManager == null)
            {
                return new List<string>();
            }
            List<string> online = this.platformUserManager.SelectOnlineUserFrom(this.groupManager.GetGroupMembers(groupID));
            online.Remove(except);
            return online;
        }

        public IPacketContract ProcessMessage(IPacketContract message)
        {
            int type = message.Header.MessageType;
            string sender = message.Header.UserID;
            if (type == this.room.BroadcastByServer)
            {
                BroadcastContract contract = this.channelProvider.CreateChannel<BroadcastContract>(message);
                if (contract == null)
                {
                    return null;
                }
                this.messageSender.SendMessage(message, this.OnlineMembers(contract.GroupID, sender), ActionTypeOnChannelIsBusy.Continue);
                this.RaiseBroadcast(sender, contract.GroupID, contract.InformationType, contract.Content);
            }
            else if (type == this.room.BroadcastBlob)
            {
                string groupID = message.Header.DestUserID;
                this.messageSender.SendMessage(message, this.OnlineMembers(groupID, sender), ActionTypeOnChannelIsBusy.Continue);
                if (this.BroadcastBlobListened)
                {
                    BlobFragmentContract fragment = this.channelProvider.CreateChannel<BlobFragmentContract>(message);
                    Information information = fragment == null ? null : this.blobs.ReceiveFragment(sender, groupID, fragment);
                    if (information != null)
                    {
                        this.RaiseBroadcast(sender, groupID, information.InformationType, information.Content);
                    }
                }
            }
            return null;
        }

        private void RaiseBroadcast(string sender, string groupID, int informationType, byte[] content)
        {
            CbGeneric<string, string, int, byte[]> h = this.BroadcastReceived;
            if (h != null)
            {
                h(sender, groupID, informationType, content);
            }
        }

        /// <summary>
        /// From the server to the online members of the group.
        /// </summary>
        public void Broadcast(string groupID, int broadcastType, byte[] broadcastContent, ActionTypeOnChannelIsBusy action)
        {
            IPacketContract message = this.channelProvider.ConnectChannel222<BroadcastContract>(NetServer.SystemUserID, this.room.BroadcastByServer, new BroadcastContract(groupID, broadcastType, broadcastContent), groupID);
            this.messageSender.SendMessage(message, this.OnlineMembers(groupID, null), action);
        }

        public void BroadcastBlob(string groupID, int broadcastType, byte[] blobContent, int fragmentSize)
        {
            if (fragmentSize <= 0)
            {
                throw new ArgumentOutOfRangeException("fragmentSize");
            }
            blobContent = blobContent ?? new byte[0];
            List<string> members = this.OnlineMembers(groupID, null);
            int id = Interlocked.Increment(ref this.blobID);
            int count = Math.Max(1, (blobContent.Length + fragmentSize - 1) / fragmentSize);
            for (int i = 0; i < count; i++)
            {
                int length = Math.Min(fragmentSize, blobContent.Length - i * fragmentSize);
                byte[] fragment = new byte[length];
                Buffer.BlockCopy(blobContent, i * fragmentSize, fragment, 0, length);
                BlobFragmentContract contract = new BlobFragmentContract(id, broadcastType, i, fragment, i == count - 1);
                IPacketContract message = this.channelProvider.ConnectChannel222<BlobFragmentContract>(NetServer.SystemUserID, this.room.BroadcastBlob, contract, groupID);
                this.messageSender.SendMessage(message, members, ActionTypeOnChannelIsBusy.Continue);
            }
        }

        private void OnConnected(UserData user)
        {
            this.NotifyGroupmates(user.UserID, this.room.GroupmateConnectedNotify);
        }

        private void OnDisconnected(UserData user, DisconnectedType cause)
        {
            this.blobs.RemoveSession(user.UserID);
            this.NotifyGroupmates(user.UserID, this.room.GroupmateOfflineNotify);
        }

        private void NotifyGroupmates(string userID, int messageType)
        {
            if (!this.GroupNotifyEnabled || this.groupManager == null)
            {
                return;
            }
            if (this.UseGroupNotifyThread)
            {
                ThreadPool.QueueUserWorkItem(delegate { this.DoNotify(userID, messageType); });
            }
            else
            {
                this.DoNotify(userID, messageType);
            }
        }

        private void DoNotify(string userID, int messageType)
        {
            List<string> online = this.platformUserManager.SelectOnlineUserFrom(this.groupManager.GetGroupmates(userID));
            online.Remove(userID);
            if (online.Count == 0)
            {
                return;
            }
            IPacketContract notice = this.channelProvider.ConnectChannel222<UserContract>(NetServer.SystemUserID, messageType, new UserContract(userID), NetServer.SystemUserID);
            this.messageSender.SendMessage(notice, online, ActionTypeOnChannelIsBusy.Continue);
        }
    }
}
