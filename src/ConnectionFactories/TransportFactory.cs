// Stands in for the lost factory that gives a UDP channel the reader for its datagrams, chosen by
// the channel's contract style and codec.
using System;
using System.Net;
using EndpointResolver;
using Messaging.Bodies;
using Messaging.Buffers;
using Modes;
using PeerNetworking;
using Sessions5;
using Status;
using Wire;

namespace ConnectionFactories
{
    internal static class TransportFactory
    {
        /// <summary>
        /// Stream-style codecs that know their header (IPacketBody) are supported; any other codec
        /// has no datagram reader.
        /// </summary>
        public static IEndpointResolver Create(ClientKind mode, ChannelCodec codec, int maxMessageSize, int bufferOffset)
        {
            IPacketBody body = codec as IPacketBody;
            if (mode != ClientKind.Stream || body == null)
            {
                throw new NotSupportedException("No datagram reader for this contract style and codec.");
            }
            return new HeaderDatagramResolver(body, maxMessageSize, bufferOffset);
        }

        /// <summary>
        /// Reads a datagram as a header followed by the body it announces, the header starting at
        /// bufferOffset.
        /// </summary>
        private sealed class HeaderDatagramResolver : IEndpointResolver
        {
            private readonly IPacketBody body;
            private readonly int maxMessageSize;
            private readonly int bufferOffset;

            public HeaderDatagramResolver(IPacketBody body, int maxMessageSize, int bufferOffset)
            {
                this.body = body;
                this.maxMessageSize = maxMessageSize;
                this.bufferOffset = bufferOffset;
            }

            public PeerConnection Resolve(IPEndPoint endPoint, byte[] data)
            {
                if (data == null)
                {
                    return null;
                }
                if (data.Length - this.bufferOffset > this.maxMessageSize)
                {
                    return new PeerConnection(endPoint, ConnectionState.MessageTooLong);
                }
                int headerLength = this.body.GetBodyVersion();
                if (data.Length - this.bufferOffset < headerLength)
                {
                    return new PeerConnection(endPoint, ConnectionState.InvalidHeader);
                }
                IBufferChunk header = this.body.CreateBufferChunk(data, this.bufferOffset);
                if (header == null)
                {
                    return new PeerConnection(endPoint, ConnectionState.InvalidHeader);
                }
                if (header.GetChunkByte() != this.body.GetBodyType())
                {
                    return new PeerConnection(endPoint, ConnectionState.VersionMismatch);
                }
                int bodyLength = header.GetChunkLength();
                if (bodyLength < 0 || (long)this.bufferOffset + headerLength + bodyLength > data.Length)
                {
                    return new PeerConnection(endPoint, ConnectionState.InvalidHeader);
                }
                return new PeerConnection(endPoint, new InboundMessage(header, data, this.bufferOffset + headerLength, endPoint));
            }
        }
    }
}
