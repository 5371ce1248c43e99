// Stands in for the lost server-side sending contract: sends a packet to a logged-on user, with or
// without waiting for an acknowledgement, or back to the peer the current request came from.
using ChannelModels;
using SOLTADEX.Communication.Basic;

namespace ChannelMessaging
{
    internal interface IChannelSender
    {
        /// <summary>Sends to the user; false when the packet was not sent.</summary>
        bool TrySendTo(IPacket packet, string userID, ActionTypeOnChannelIsBusy action);

        /// <summary>Like TrySendTo, for packets whose receiver must acknowledge them.</summary>
        bool TryRemove(IPacket packet, string userID, ActionTypeOnChannelIsBusy action);

        /// <summary>Sends the packet to the user named as its destination in its header.</summary>
        void Reset(IPacket packet, ActionTypeOnChannelIsBusy action);

        /// <summary>Sends a response back over the link the request came in on.</summary>
        void Disconnect(IPacket packet, ActionTypeOnChannelIsBusy action);
    }
}
