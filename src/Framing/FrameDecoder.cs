using System;
using System.Net;
using ESFramework.Core;
using ByteStreaming;
using Connections;
using DatagramHandling;
using PacketContract;

namespace Framing
{
    internal partial class FrameDecoder : IDatagramHandler
    {
        partial void InitializeInstance(FrameDecoder x);
        private IContractSerializer _key;
        private int _maxUdpPackageLength = 1024;
        private object _appID = "";

        public FrameDecoder(IContractSerializer key, int maxUdpPackageLength, string appID)
        {
            InitializeRuntime();
            InitializeInstance(this);
            this._key = key;
            this._maxUdpPackageLength = maxUdpPackageLength;
            this._appID = appID;
        }

        /// <summary>
        /// Checks run cheapest first: size cap, header length, header parse, token, then body
        /// bounds. A null buffer yields null rather than a PeerConnection carrying an invalid type.
        /// </summary>
        public PeerConnection HandleDatagram(IPEndPoint remoteEndPoint, byte[] buffer)
        {
            if (buffer == null)
            {
                return null;
            }
            // A buffer exactly _maxUdpPackageLength bytes long is still accepted.
            if (buffer.Length > this._maxUdpPackageLength)
            {
                return new PeerConnection(remoteEndPoint, MessageInvalidType.MessageSizeOverflow);
            }
            int headerLength = this._key.GetHeaderLength();
            // A buffer too short to hold a header is reported as DataLacked, not InvalidHeader.
            if (buffer.Length < headerLength)
            {
                return new PeerConnection(remoteEndPoint, MessageInvalidType.DataLacked);
            }
            IByteStreamable header = this._key.ParseHeader(buffer, 0);
            if (header == null)
            {
                return new PeerConnection(remoteEndPoint, MessageInvalidType.InvalidHeader);
            }
            if (header.GetKind() != this._key.GetMessageKind())
            {
                return new PeerConnection(remoteEndPoint, MessageInvalidType.InvalidToken);
            }
            int bodyLength = header.GetOffset();
            long num = (long)headerLength + bodyLength;
            if (bodyLength < 0)
            {
                return new PeerConnection(remoteEndPoint, MessageInvalidType.InvalidHeader);
            }
            // Bytes past headerLength + bodyLength are ignored. With an 8-byte header and body
            // length 20, a 30-byte buffer passes and its last 2 bytes are dropped.
            if (num > buffer.Length)
            {
                return new PeerConnection(remoteEndPoint, MessageInvalidType.DataLacked);
            }
            byte[] array = null;
            // An empty body leaves the payload null, not a zero-length array.
            if (bodyLength > 0)
            {
                array = new byte[bodyLength];
                Buffer.BlockCopy(buffer, headerLength, array, 0, bodyLength);
            }
            ReceivedMessage receivedMessage = new ReceivedMessage(header, array, 0, remoteEndPoint);
            return new PeerConnection(remoteEndPoint, receivedMessage);
        }

        static FrameDecoder()
        {
            InitializeRuntime();
            InitializeDependencies();
        }

        internal static void InitializeRuntime()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        internal static void InitializeDependencies()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
