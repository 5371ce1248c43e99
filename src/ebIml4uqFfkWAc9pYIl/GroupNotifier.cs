using System.Threading;
using ChannelProvider;
using ESBasic;
using ESFramework;
using ESPlus.Application;
using ESPlus.Application.Group;
using ESPlus.Application.Group.Passive;
using HXsWGlLHpKXJIKuvPgM;
using Messaging5;
using P2PClient;
using PacketContract;

namespace ebIml4uqFfkWAc9pYIl
{
    // Own engine type, written from its callers: the client's group outter. It sends group
    // broadcasts through the server and raises the notices GroupMessageHandler passes on.
    internal class GroupNotifier : IGroupOutter
    {
        private Channel2 sender;
        private IChannelProvider channelProvider;
        private GroupMessageTypeRoom room;
        private ClientConnection channel;
        private P2PControllerClient p2pController;
        private string currentUserID;
        private int blobID;

        public event CbGeneric<string, string, int, byte[]> BroadcastReceived;
        public event CbGeneric<string> GroupmateConnected;
        public event CbGeneric<string> GroupmateOffline;

        public void SetSender(Channel2 value) { this.sender = value; }
        public void SetChannelProvider(IChannelProvider value) { this.channelProvider = value; }
        public void SetMessageTypeRoom(GroupMessageTypeRoom value) { this.room = value; }
        public void SetChannel(ClientConnection value) { this.channel = value; }
        public void SetCurrentUserID(string value) { this.currentUserID = value; }

        /// <summary>
        /// A groupmate that goes offline loses its P2P channel too.
        /// </summary>
        public void SetP2PController(P2PControllerClient value) { this.p2pController = value; }

        /// <summary>
        /// The group ID travels as the message's destination; the server sends it on to the members.
        /// </summary>
        public void Broadcast(string groupID, int broadcastType, byte[] content, ActionTypeOnChannelIsBusy action)
        {
            IPacketContract message = this.channelProvider.ConnectChannel222<BroadcastContract>(this.currentUserID, this.room.BroadcastByServer, new BroadcastContract(groupID, broadcastType, content), NetServer.SystemUserID);
            this.sender.Send(message, false, action);
        }

        public void BroadcastBlob(string groupID, int broadcastType, byte[] content, int fragmentSize)
        {
            foreach (BlobFragmentContract contract in BlobFragmentContract.Split(Interlocked.Increment(ref this.blobID), broadcastType, content, fragmentSize))
            {
                IPacketContract message = this.channelProvider.ConnectChannel222<BlobFragmentContract>(this.currentUserID, this.room.BroadcastBlob, contract, groupID);
                this.sender.Send(message, false, ActionTypeOnChannelIsBusy.Continue);
            }
        }

        public void NotifyJoinedGroup(string userID)
        {
            CbGeneric<string> h = this.GroupmateConnected;
            if (h != null)
            {
                h(userID);
            }
        }

        public void NotifyExitGroup(string userID)
        {
            if (this.p2pController != null)
            {
                this.p2pController.CloseP2PChannel(userID);
            }
            CbGeneric<string> h = this.GroupmateOffline;
            if (h != null)
            {
                h(userID);
            }
        }

        public void NotifyInformationHasSent(string sourceUserID, string groupID, int informationType, byte[] content)
        {
            CbGeneric<string, string, int, byte[]> h = this.BroadcastReceived;
            if (h != null)
            {
                h(sourceUserID, groupID, informationType, content);
            }
        }
    }
}
