// Stands in for the lost interface through which a session sends a packet over a direct P2P
// channel, when one to the user exists.
using ChannelModels;
using SOLTADEX.Communication.Basic;

namespace egmMiie3siFalXw3wql
{
    internal interface IP2PChannelBase
    {
        /// <summary>False when there is no usable channel to the user, so the caller falls back to the server.</summary>
        bool OpenChannel(string userID, IPacket packet, bool withRetry, ActionTypeOnChannelIsBusy action);

        bool IsP2PChannelExist(string userID);
    }
}
