// Stands in for the lost result of reading one datagram: where it came from and either the packet
// it holds or why it was refused.
using System.Net;
using ChannelModels;
using Status;

namespace PeerNetworking
{
    internal class PeerConnection
    {
        private readonly IPEndPoint endpoint;
        private readonly IPacket handler;
        private readonly ConnectionState state;
        private readonly bool isIdle;

        public PeerConnection(IPEndPoint endpoint, IPacket packet)
        {
            this.endpoint = endpoint;
            this.handler = packet;
            this.isIdle = true;
        }

        public PeerConnection(IPEndPoint endpoint, ConnectionState state)
        {
            this.endpoint = endpoint;
            this.state = state;
            this.isIdle = false;
        }

        public IPEndPoint Endpoint
        {
            get { return this.endpoint; }
        }

        /// <summary>The packet read from the datagram; null when it was refused.</summary>
        public IPacket Handler
        {
            get { return this.handler; }
        }

        /// <summary>Why the datagram was refused; meaningful only when IsIdle is false.</summary>
        public ConnectionState State
        {
            get { return this.state; }
        }

        /// <summary>True when the datagram held a well-formed packet.</summary>
        public bool IsIdle
        {
            get { return this.isIdle; }
        }
    }
}
