namespace P2PChannel
{
    using ChannelModels;
    using SOLTADEX.Communication.Basic;

    /// <summary>
    /// Never opens a channel and reports that no remote user has one.
    /// </summary>
    internal class P2PChannelManager : egmMiie3siFalXw3wql.IP2PChannelBase
    {
        public bool OpenChannel(string remoteUserID, IPacket packet, bool option, ActionTypeOnChannelIsBusy action) => 
            false;

        public bool IsP2PChannelExist(string remoteUserID) => 
            false;
    }
}
