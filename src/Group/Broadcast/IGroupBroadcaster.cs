using ESBasic;
using SOLTADEX.Communication.Basic;

namespace Group.Broadcast
{
    interface IGroupBroadcaster
    {
        bool GroupNotifyEnabled { get; set; }
        bool UseGroupNotifyThread { get; set; }
        event CbGeneric<string /*senderUserID*/, string /*destKey*/, int/*busType*/, byte[]> BroadcastReceived;

        /// <summary>
        /// action sets what happens if the channel is busy. Receivers get the sender, destKey,
        /// busType and data.
        /// </summary>
        void Broadcast(string destKey, int busType, byte[] data, ActionTypeOnChannelIsBusy action);
    }
}
