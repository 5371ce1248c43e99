// Stands in for the lost contract of a UDP engine that sends to many end points, checking first
// whether the link to one is busy (implemented by PeerSender).
using System;
using System.Net;
using ESFramework;
using Messaging5;
using PacketContract;

namespace SihTKHXOa2gGkecfJi5
{
    internal interface IChannelStatus : IDisposable, IPeerConnection
    {
        bool IsChannelBusy(IPEndPoint endPoint);

        bool SendToEndPoint(IPEndPoint endPoint, IPacketContract packet, ActionTypeOnChannelIsBusy action);

        bool SendToEndPointAsync(IPEndPoint endPoint, IPacketContract packet, ActionTypeOnChannelIsBusy action);
    }
}
