// Stands in for the lost transport factory of the engine: the server's TCP engine for a
// contract style, the client's TCP channel for a contract style, and the UDP engine.
using System;
using Modes;

namespace o0hcuVepJdWR1ow5yaA
{
    internal static class TransportEngineFactory
    {
        /// <summary>The server TCP engine; only the stream contract style has one.</summary>
        public static object CreateServerEngine(ClientKind mode)
        {
            if (mode != ClientKind.Stream)
            {
                throw new NotSupportedException(mode.ToString());
            }
            return new Networking.Transport.StreamReceiver();
        }

        /// <summary>The client TCP channel; only the stream contract style has one.</summary>
        public static object CreateConnection(ClientKind mode)
        {
            if (mode != ClientKind.Stream)
            {
                throw new NotSupportedException(mode.ToString());
            }
            return new SocketChannel.StreamTcpChannel();
        }

        /// <summary>The UDP engine (P2P channels and the server's P2P port).</summary>
        public static object CreateUdpEngine()
        {
            return new ChannelBusyHandling2.ChannelBusyPolicy();
        }
    }
}
