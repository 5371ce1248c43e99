using System.Collections.Generic;
using ESBasic;
using ESFramework.Engine.Udp.Reliable;

namespace ESPlus.Application.P2PSession.Passive
{
    // Own engine type, written from its callers: the client's P2P channels to other users.
    public interface IP2PController
    {
        event CbGeneric<P2PChannelState> P2PChannelOpened;
        event CbGeneric<P2PChannelState> P2PChannelClosed;

        /// <summary>
        /// Starts opening a P2P channel to the user; P2PChannelOpened is raised once it is up.
        /// </summary>
        void P2PConnectAsyn(string userID);

        void CloseP2PChannel(string userID);
        bool IsP2PChannelExist(string userID);

        /// <summary>
        /// Null when there is no channel to the user.
        /// </summary>
        P2PChannelState GetP2PChannelState(string userID);

        Dictionary<string, P2PChannelState> GetP2PChannelState();

        /// <summary>
        /// Null when no reliable UDP channels are in use.
        /// </summary>
        IUdpSessionStateViewer GetUdpSessionStateViewer();
    }
}
