using System.Collections.Generic;
using System.Threading;
using Catalog;
using ESBasic;
using ESFramework;
using ESFramework.Server;
using ESFramework.Server.UserManagement;
using ESPlus.Application;
using ESPlus.Application.Group;
using ESPlus.Application.Group.Server;
using PacketContract;
using ytAYlPKrTWpIsuRIJO8;

namespace GroupServer
{
    // Own engine type, written from its callers: sends group broadcasts on to the online members
    // of the group and tells a user's groupmates when the user comes online or goes offline.
    internal class GroupServerController : ServerControllerBase<GroupMessageTypeRoom>, IMessageHandler, IGroupController
    {
        private IGroupManager groupManager;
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

        public void SetGroupManager(IGroupManager value) { this.groupManager = value; }

        public void Initialize()
        {
            if (this.userManager != null)
            {
                this.userManager.SomeOneConnected += new CbGeneric<UserData>(this.OnConnected);
                this.userManager.SomeOneDisconnected += new CbGeneric<UserData, DisconnectedType>(this.OnDisconnected);
            }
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
            List<BlobFragmentContract> fragments = BlobFragmentContract.Split(Interlocked.Increment(ref this.blobID), broadcastType, blobContent, fragmentSize);
            List<string> members = this.OnlineMembers(groupID, null);
            foreach (BlobFragmentContract contract in fragments)
            {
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
            if (this.GroupNotifyEnabled && this.groupManager != null)
            {
                this.NotifyContacts(userID, messageType, this.UseGroupNotifyThread, delegate { return this.groupManager.GetGroupmates(userID); });
            }
        }
    }
}
