using System.Net;
using ESFramework.Core;
using Client.Encoding;
using Connections;
using DatagramHandling;
using KeyedSource;
using MessageContexts;
using PacketContract;
using State2;

namespace TextFraming
{
    internal partial class TextFrameDecoder : IDatagramHandler
    {
        partial void InitializeInstance(TextFrameDecoder x);
        private IKeyedSource _source;
        private int _maxUdpPackageLength = 1024;
        private object _appID = "";

        public TextFrameDecoder(IKeyedSource source, int maxUdpPackageLength, string appID)
        {
            InitializeRuntime();
            InitializeInstance(this);
            this._source = source;
            this._maxUdpPackageLength = maxUdpPackageLength;
            this._appID = appID;
        }

        /// <summary>
        /// The whole buffer is decoded as one text key. There is no header or length field here.
        /// </summary>
        public PeerConnection HandleDatagram(IPEndPoint remoteEndPoint, byte[] buffer)
        {
            if (buffer == null)
            {
                return null;
            }
            // Oversized buffers are rejected before any decoding is attempted.
            if (buffer.Length > this._maxUdpPackageLength)
            {
                return new PeerConnection(remoteEndPoint, MessageInvalidType.MessageSizeOverflow);
            }
            string text = (string)((IBufferCodec)this._source).DecodeBytes(buffer, 0, buffer.Length);
            // An unknown key gives InvalidToken, and a known key mapped to null gives
            // InvalidHeader, so the two failures stay distinguishable.
            if (!this._source.HasKey(text))
            {
                return new PeerConnection(remoteEndPoint, MessageInvalidType.InvalidToken);
            }
            IStateCopyable state = this._source.GetValue(text);
            if (state == null)
            {
                return new PeerConnection(remoteEndPoint, MessageInvalidType.InvalidHeader);
            }
            MessageContext messageContext = new MessageContext(state, text, remoteEndPoint);
            return new PeerConnection(remoteEndPoint, messageContext);
        }

        static TextFrameDecoder()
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
