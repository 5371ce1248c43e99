using System.Collections.Generic;
using ESFramework;
using PacketContract;

namespace GroupMessaging3
{
    // Own engine type, written from its callers: passes messages for users that are not on this
    // server to the platform, which delivers them on the users' own servers.
    internal interface IGroupMessenger
    {
        void SendGroupMessage(string sourceID, IPacketContract message, IEnumerable<string> destUserIDs, bool post, ActionTypeOnChannelIsBusy action);
        bool TrySendGroupMessage(string sourceID, IPacketContract message, string destUserID, bool post, ActionTypeOnChannelIsBusy action);
    }
}
