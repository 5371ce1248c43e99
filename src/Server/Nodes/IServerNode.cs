using System.Net;
using ESFramework;
using PacketContract;

namespace Server.Nodes
{
    // Own engine type, written from its callers: a server that can send to the connections it holds.
    internal interface IServerNode
    {
        string ServerID { get; }
        void SetServerID(string serverID);

        /// <summary>
        /// Writes the message to the connection at the endpoint; false when there is none or the
        /// channel was busy and Discard was asked.
        /// </summary>
        bool SendToEndPoint(IPEndPoint endPoint, IPacketContract message, ActionTypeOnChannelIsBusy action);

        /// <summary>
        /// Queues the write on the thread pool; false only when there is no such connection.
        /// </summary>
        bool SendToEndPointAsync(IPEndPoint endPoint, IPacketContract message, ActionTypeOnChannelIsBusy action);

        bool IsChannelBusy(IPEndPoint endPoint);
    }
}
