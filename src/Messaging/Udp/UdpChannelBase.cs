using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.Loggers;
using Sessions5;
using Modes;
using KGDZCOert9NXtG60hVw;
using Resources3;
using UdpTransport;
using UdpNetwork;
using EndpointResolver;
using SVF6cEkf0fpaGFJRLm4;
using Messaging14;
using Status;
using PeerNetworking;
using ConnectionFactories;
using ChannelSettings;
using ChannelHost;
using DatagramTransport;
using MvEMkjewo8IiAHdHnXL;
using ChannelModels;

namespace Messaging.Udp
{
    internal abstract partial class UdpChannelBase : IDisposable, ConnectionSource, IChannelSettings
    {
        private const int SIO_UDP_CONNRESET = unchecked((int)0x9800000C);

        protected bool Initialized = true;

        private EventSafeTrigger trigger = new EventSafeTrigger(new EmptyAgileLogger(), StringTable.GetString(195906));

        protected IDatagramChannel Transport;

        private IEndpointResolver resolver;

        private int bufferOffset = 0;

        private DateTime createdAt = DateTime.Now;

        protected int listenPort = 8000;

        private string label;

        protected IChannelHost codec = null;

        protected IAgileLogger logger = new EmptyAgileLogger();

        private ClientKind mode = default(ClientKind);

        private ChannelCodec peerInfo;

        private int sendBufferSize = 8192;

        private int receiveBufferSize = 8192;

        private int maxMessageSize = 1024;

        private bool enabled = false;

        private bool isClosed = false;

        private CbGeneric<ConnectionSource> closedHandlers;

        protected abstract UdpChannel CreateTransport();

        public int BufferOffset
        {
            get
            {
                return bufferOffset;
            }
            set
            {
                bufferOffset = value;
            }
        }

        public ChannelState State
        {
            get
            {
                return ChannelState.UDP;
            }
        }

        public DateTime CreatedAt
        {
            get
            {
                return createdAt;
            }
        }

        public int Port
        {
            get
            {
                return listenPort;
            }
        }

        public int ListenPort
        {
            get
            {
                return listenPort;
            }
            set
            {
                listenPort = value;
            }
        }

        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        public IChannelHost Codec
        {
            get
            {
                return codec;
            }
            set
            {
                codec = value;
            }
        }

        public IAgileLogger Logger
        {
            get
            {
                return logger;
            }
        }

        public IAgileLogger EsfLogger
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                // A null logger is ignored. The new logger also reaches the trigger and, when
                // present, the session engine.
                logger = value;
                trigger.AgileLogger = value;
                UdpSessionEngine engine = Transport as UdpSessionEngine;
                if (engine != null)
                {
                    engine.EsfLogger = value;
                }
            }
        }

        public ClientKind Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        public ChannelCodec PeerInfo
        {
            get
            {
                return peerInfo;
            }
            set
            {
                peerInfo = value;
            }
        }

        public int SendBufferSize
        {
            get
            {
                return sendBufferSize;
            }
            set
            {
                sendBufferSize = value;
            }
        }

        public int ReceiveBufferSize
        {
            get
            {
                return receiveBufferSize;
            }
            set
            {
                receiveBufferSize = value;
            }
        }

        public int MaxMessageSize
        {
            get
            {
                return maxMessageSize;
            }
            set
            {
                maxMessageSize = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        public BusyCheckableChannel Options()
        {
            // This is null before Initialize, and also when the transport is not a
            // BusyCheckableChannel.
            return Transport as BusyCheckableChannel;
        }

        public bool IsClosed
        {
            get
            {
                return isClosed;
            }
        }

        public event CbGeneric<IPacket> MessageReceived;

        public event CbGeneric<IPEndPoint, IPacket> MessageSent;

        public event CbGeneric<IPEndPoint, ConnectionState> InvalidMessageReceived;

        public void AddClosedListener(CbGeneric<ConnectionSource> handler)
        {
            // Lock-free add: if another thread swaps the list between the read and the exchange,
            // the loop retries with the newer list, so no concurrent add or remove is lost.
            CbGeneric<ConnectionSource> cbGeneric = closedHandlers;
            CbGeneric<ConnectionSource> cbGeneric2;
            do
            {
                cbGeneric2 = cbGeneric;
                CbGeneric<ConnectionSource> value = (CbGeneric<ConnectionSource>)Delegate.Combine(cbGeneric2, handler);
                cbGeneric = Interlocked.CompareExchange(ref closedHandlers, value, cbGeneric2);
            }
            while (cbGeneric != cbGeneric2);
        }

        public void RemoveClosedListener(CbGeneric<ConnectionSource> handler)
        {
            CbGeneric<ConnectionSource> cbGeneric = closedHandlers;
            CbGeneric<ConnectionSource> cbGeneric2;
            do
            {
                cbGeneric2 = cbGeneric;
                // Removing a handler that was never added leaves the list unchanged.
                CbGeneric<ConnectionSource> value = (CbGeneric<ConnectionSource>)Delegate.Remove(cbGeneric2, handler);
                cbGeneric = Interlocked.CompareExchange(ref closedHandlers, value, cbGeneric2);
            }
            while (cbGeneric != cbGeneric2);
        }

        public void Initialize()
        {
            UdpChannel channel = CreateTransport();
            channel.SetLogger(logger);
            channel.AddErrorHandler(delegate (Exception e)
            {
                if (!isClosed)
                {
                    logger.Log(e, StringTable.GetString(195542), ErrorLevel.High);
                }
            });
            // Buffer sizes are applied only here, so setting them after Initialize has no effect
            // on the socket.
            channel.SetSocketOption2(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, sendBufferSize);
            channel.SetSocketOption2(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, receiveBufferSize);
            // Passing false for SIO_UDP_CONNRESET stops Winsock from reporting an ICMP
            // port-unreachable as a connection reset on this UDP socket. Without it, one send to a
            // closed peer port could make a later receive fail.
            channel.IOControl3(SIO_UDP_CONNRESET, new byte[] { Convert.ToByte(false) }, null);
            // This overwrites any value given through ListenPort with the port the socket actually
            // holds.
            listenPort = channel.GetLocalPort();
            if (!Initialized)
            {
                label = channel.GetLocalAddress().ToString();
            }
            // With the session layer enabled, the engine takes over the raw channel. Otherwise the
            // channel is started and used directly.
            if (enabled)
            {
                UdpSessionEngine engine = new UdpSessionEngine();
                engine.EsfLogger = logger;
                engine.Initialize(channel, maxMessageSize);
                Transport = engine;
            }
            else
            {
                channel.StartReceiving();
                Transport = channel;
            }
            // Mode, PeerInfo, MaxMessageSize and BufferOffset are read only here. Later changes
            // reach the send size checks but not the resolver or the engine.
            resolver = TransportFactory.Create(mode, peerInfo, maxMessageSize, bufferOffset);
            // Subscribing last means OnDataReceived always has a resolver.
            Transport.DataReceived += new CbGeneric<IPEndPoint, byte[]>(OnDataReceived);
        }

        private void OnDataReceived(IPEndPoint endPoint, byte[] bytes)
        {
            try
            {
                PeerConnection connection = resolver.Resolve(endPoint, bytes);
                // A connection that is not idle is reported as invalid and is not dispatched.
                if (connection == null || !connection.IsIdle)
                {
                    IPEndPoint invalidEndpoint = connection == null ? endPoint : connection.Endpoint;
                    ConnectionState invalidState = connection == null ? default(ConnectionState) : connection.State;
                    logger.Log(StringTable.GetString(191762), string.Format(StringTable.GetString(191790), invalidEndpoint, invalidState), StringTable.GetString(195656), ErrorLevel.Standard);
                    trigger.Action<IPEndPoint, ConnectionState>(StringTable.GetString(194558), InvalidMessageReceived, invalidEndpoint, invalidState);
                    return;
                }
                DispatchMessage(connection.Endpoint, connection.Handler);
            }
            catch (Exception e)
            {
                logger.Log(e, StringTable.GetString(195656), ErrorLevel.High);
            }
        }

        protected void DispatchMessage(IPEndPoint endPoint, IPacket packet)
        {
            try
            {
                // MessageReceived fires before routing, even if routing then fails.
                trigger.Action<IPacket>(StringTable.GetString(194488), MessageReceived, packet);
                IPacket reply = codec.Route(packet);
                // A null reply means the handler has nothing to answer, and nothing is sent.
                if (reply == null)
                {
                    return;
                }
                // Replies are not checked against MaxMessageSize, unlike SendMessage and
                // TrySendMessage.
                byte[] array = reply.GetBody();
                Transport.Post(array, endPoint);
                trigger.Action<IPEndPoint, IPacket>(StringTable.GetString(193618), MessageSent, endPoint, reply);
            }
            catch (Exception e)
            {
                logger.Log(e, StringTable.GetString(195776), ErrorLevel.High);
            }
        }

        public void SendMessage(IPacket packet, IPEndPoint endPoint)
        {
            // A null packet is ignored without error.
            if (packet == null)
            {
                return;
            }
            byte[] array = packet.GetBody();
            // The limit is inclusive: with the default of 1024, a 1024-byte body is sent and a
            // 1025-byte body throws.
            if (array.Length > maxMessageSize)
            {
                throw new Exception(string.Format(StringTable.GetString(193344), packet.Header.MessageType));
            }
            Transport.Send(array, endPoint);
            trigger.Action<IPEndPoint, IPacket>(StringTable.GetString(193618), MessageSent, endPoint, packet);
        }

        public void TrySendMessage(IPacket packet, IPEndPoint endPoint)
        {
            if (packet == null)
            {
                return;
            }
            byte[] array = packet.GetBody();
            if (array.Length > maxMessageSize)
            {
                throw new Exception(string.Format(StringTable.GetString(193344), packet.Header.MessageType));
            }
            // Same as SendMessage except that it uses Post instead of Send.
            Transport.Post(array, endPoint);
            trigger.Action<IPEndPoint, IPacket>(StringTable.GetString(193618), MessageSent, endPoint, packet);
        }

        public void Dispose()
        {
            // The flag is set before Close so the error handler installed in Initialize stops
            // logging errors raised while the socket shuts down.
            isClosed = true;
            Transport.Close();
            // Listeners run only after the transport is closed, so they never see a live channel.
            if (closedHandlers != null)
            {
                closedHandlers(this);
            }
        }

        public void DisposeAsync()
        {
            // BeginInvoke runs Dispose on a thread-pool thread. The caller returns at once and
            // gets no signal when closing finishes.
            CbGeneric cbGeneric = new CbGeneric(Dispose);
            cbGeneric.BeginInvoke(null, null);
        }
    }
}
