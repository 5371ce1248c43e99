namespace ESPlus.Application.Group.Server
{
    public interface IGroupController
    {
        /// <summary>
        /// Handlers receive two strings, then the broadcast type, then the content bytes, in that
        /// order.
        /// </summary>
        event ESBasic.CbGeneric<string, string, int, byte[]> BroadcastReceived;
        bool BroadcastBlobListened { get; set; }
        bool GroupNotifyEnabled { get; set; }
        bool UseGroupNotifyThread { get; set; }

        /// <summary>
        /// Broadcast takes a busy-channel policy; BroadcastBlob takes a fragment size instead.
        /// </summary>
        void Broadcast(string groupID, int broadcastType, byte[] broadcastContent, ESFramework.ActionTypeOnChannelIsBusy action);
        void BroadcastBlob(string groupID, int broadcastType, byte[] blobContent, int fragmentSize);
    }
}
