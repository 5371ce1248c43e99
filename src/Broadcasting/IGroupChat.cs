using ESBasic;
using SOLTADEX.Communication.Basic;

namespace Broadcasting
{
    /// <summary>
    /// Group broadcasting over the multimedia connection: small messages, fragmented data, joining a
    /// group, and the broadcasts received from other members (source user, group, type, data).
    /// </summary>
    public interface IGroupChat
    {
        event CbGeneric<string, string, int, byte[]> BroadcastReceived;

        void Broadcast(string groupID, int eventID, byte[] data, ActionTypeOnChannelIsBusy actionType, BroadcastMode mode);

        void BroadcastDataToGroup(string groupID, int eventID, byte[] data, int fragmentSize, int interval, BroadcastMode mode);

        void JoinGroup(string groupID);
    }
}
