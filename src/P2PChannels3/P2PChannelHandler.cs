using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ESBasic.Helpers;
using Messaging4;

namespace P2PChannels3
{
    /// <summary>
    /// P2P通道管理的空实现，不建立任何通道
    /// </summary>
    internal class P2PChannelHandler : iq2Lyk3GttYKOvl8fGk.P2PChannelManager
    {
        #region P2P

        /// <summary>
        /// Nothing in this class raises these four events, so handlers attached to them are never
        /// called.
        /// </summary>
        public event ESBasic.CbGeneric<string> P2PConnectFailed;

        public event ESBasic.CbGeneric<Messaging4.RelayMessage> P2PChannelOpened;

        public event ESBasic.CbGeneric<Messaging4.RelayMessage> P2PChannelClosed;

        public event ESBasic.CbGeneric AllP2PChannelClosed;

        public bool method_0()
        {
            return false;
        }

        public void method_1(bool a)
        {
        }

        public Uwt1mk3mom5fB3F5Y0v.YCyabL3foebUMLLC026 GetSetting()
        {
            return default(Uwt1mk3mom5fB3F5Y0v.YCyabL3foebUMLLC026);
        }

        public void SetSetting(Uwt1mk3mom5fB3F5Y0v.YCyabL3foebUMLLC026 a)
        {
        }

        public void P2PConnectAsyn(string a)
        {
        }

        /// <summary>
        /// Always false, since this manager never opens a channel.
        /// </summary>
        public bool IsP2PChannelExist(string a)
        {
            return false;
        }

        public bool? IsP2PChannelBusy(string a)
        {
            bool? result;
            result = null;
            return result;
        }

        /// <summary>
        /// Returns a new empty dictionary on every call, so a caller may change it without
        /// affecting later results.
        /// </summary>
        public Dictionary<string,RelayMessage> GetP2PChannels()
        {
            Dictionary<string,RelayMessage> channels;
            channels = new Dictionary<string,RelayMessage>();
            return channels;
        }

        /// <summary>
        /// Always null, since no channel is ever kept.
        /// </summary>
        public RelayMessage GetP2PChannel(string a)
        {
            return null;
        }
        #endregion
    }
}
