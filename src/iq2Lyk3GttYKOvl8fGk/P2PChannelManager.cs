// Stands in for the lost interface of the client's P2P controller (the renamed twin of
// ESPlus.Application.P2PSession.Passive.IP2PController), with the member names its callers use.
using System.Collections.Generic;
using ESBasic;
using Messaging4;
using Uwt1mk3mom5fB3F5Y0v;

namespace iq2Lyk3GttYKOvl8fGk
{
    internal interface P2PChannelManager
    {
        event CbGeneric<string> P2PConnectFailed;
        event CbGeneric<RelayMessage> P2PChannelOpened;
        event CbGeneric<RelayMessage> P2PChannelClosed;

        /// <summary>Raised when every P2P channel has been closed at once.</summary>
        event CbGeneric AllP2PChannelClosed;

        YCyabL3foebUMLLC026 GetSetting();
        void SetSetting(YCyabL3foebUMLLC026 value);

        /// <summary>Starts connecting to the user in the background, unless a channel exists.</summary>
        void P2PConnectAsyn(string userID);

        bool IsP2PChannelExist(string userID);

        /// <summary>Whether the channel to the user is busy; null when there is none.</summary>
        bool? IsP2PChannelBusy(string userID);

        Dictionary<string, RelayMessage> GetP2PChannels();
        RelayMessage GetP2PChannel(string userID);
    }
}
