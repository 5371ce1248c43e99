using ESBasic;
using ESFramework;

namespace ESPlus.Application.Group.Passive
{
    // Own engine type, written from its callers: the client's group broadcasts and groupmate notices.
    public interface IGroupOutter
    {
        /// <summary>
        /// Sender (null for the server), group ID, information type, content.
        /// </summary>
        event CbGeneric<string, string, int, byte[]> BroadcastReceived;
        event CbGeneric<string> GroupmateConnected;
        event CbGeneric<string> GroupmateOffline;

        void Broadcast(string groupID, int broadcastType, byte[] content, ActionTypeOnChannelIsBusy action);
        void BroadcastBlob(string groupID, int broadcastType, byte[] content, int fragmentSize);
    }
}
