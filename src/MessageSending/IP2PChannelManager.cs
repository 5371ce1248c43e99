using System.Collections.Generic;
using ESBasic;
using ESPlus.Application.P2PSession;
using ESPlus.Application.P2PSession.Passive;

namespace MessageSending
{
    // Own engine type, written from its callers: the P2P channels (of one transport) a client holds.
    internal interface IP2PChannelManager
    {
        event CbGeneric<P2PChannelState> P2PChannelOpened;
        event CbGeneric<P2PChannelState> P2PChannelClosed;

        void P2PConnectAsyn(UserAddressInfo peerUser);
        void RemovePeer(string userID);
        void Shutdown();
        bool IsP2PChannelExist(string userID);
        P2PChannelState GetP2PChannelState(string userID);
        Dictionary<string, P2PChannelState> GetP2PChannelState();
    }
}
