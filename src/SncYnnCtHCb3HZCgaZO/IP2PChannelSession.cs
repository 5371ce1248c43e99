// Stands in for the lost interface of the client session that sends each packet over a direct
// P2P channel when it can, and over the server connection otherwise
// (P2PChannels.P2PChannelSession implements it).
using ChannelModels;
using egmMiie3siFalXw3wql;
using SOLTADEX.Communication.Basic;
using vNmJZs9uftTRgPQjXLO;

namespace SncYnnCtHCb3HZCgaZO
{
    internal interface IP2PChannelSession
    {
        /// <summary>Null when the server connection's state is unknown.</summary>
        bool? Connected { get; }

        bool IsP2PChannelExist(string userID);

        /// <summary>Sends the packet; with executeNow (or no destination user) it goes to the server.</summary>
        void Open(IPacket packet, bool executeNow, bool block, ActionTypeOnChannelIsBusy busyAction);

        void Send(IPacket packet, SendMode mode, bool block, string destUserID, ActionTypeOnChannelIsBusy busyAction);

        /// <summary>Sets the P2P channels to try first (null: none).</summary>
        void OnError(IP2PChannelBase channels);
    }
}
