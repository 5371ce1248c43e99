// Stands in for the lost contract of a channel bound to one remote end point
// (implemented by BaseTcpChannel and ResolvingChannel).
using SOLTADEX.Communication.Basic;
using ChannelModels;

namespace Channels.Peers
{
    internal interface IPeerChannel
    {
        AgileIPEndPoint GetRemoteEndPoint();

        void SetRemoteEndPoint(AgileIPEndPoint value);

        void SendPacket(IPacket packet, bool waitUntilSent, ActionTypeOnChannelIsBusy action);

        bool IsBusy();
    }
}
