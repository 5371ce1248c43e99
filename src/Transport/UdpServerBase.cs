// Stands in for the lost base of the UDP engines of the ESFramework side (ChannelSession,
// PeerSender), written from their calls and from its twin Messaging.Udp.UdpChannelBase: it opens
// the socket a subclass builds, reads each datagram into a message with the frame decoder its
// codec asks for, passes it to the handler set by SetState, sends back the answer, and sends
// messages to end points.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ESBasic;
using ESBasic.Loggers;
using ESFramework.Core;
using jWHKAXjAxZvRtEph3G9;
using Connections;
using DatagramHandling;
using LoggerBinding;
using Messaging5;
using Messaging8;
using NBEA0BjvPc38JjRTvkK;
using Networking.Datagrams;
using PacketContract;
using Transport3;
using zGlb6YLxr2WlKke6g8l;

namespace Transport
{
    internal abstract class UdpServerBase : IDisposable
    {
        private const int SIO_UDP_CONNRESET = unchecked((int)0x9800000C);

        protected int port;

        private IDatagramTransport transport;
        private IDatagramHandler decoder;
        private IAgileLogger logger = new EmptyAgileLogger();
        private ChannelHandle encoder = ChannelHandle.Default;
        private ClientContext settings;
        private ILoggerBinding handler;
        private string remoteHost;
        private string serverID;
        private int receiveBufferSize = 8192;
        private int sendBufferSize = 8192;
        private int maxMessageSize = 1024;
        private volatile bool closed;
        private CbGeneric<IPeerConnection> closedHandlers;

        public event CbGeneric<IPEndPoint, MessageInvalidType> InvalidMessageReceived;

        /// <summary>Builds the socket the engine reads from and writes to.</summary>
        protected abstract UdpSocketWrapper CreateProtocolHandler();

        public ChannelHandle GetEncoder() { return this.encoder; }

        public void set_State(ChannelHandle value) { this.encoder = value; }

        /// <summary>Whether a session layer runs over the socket; this engine sends plain datagrams.</summary>
        public bool IsOpen() { return this.transport is ConnectionStatus; }

        /// <summary>The session layer over the socket, or null when datagrams go out as they are.</summary>
        public ConnectionStatus GetStatus() { return this.transport as ConnectionStatus; }

        public IAgileLogger GetLogger() { return this.logger; }

        public void SetLogger(IAgileLogger value) { this.logger = value ?? new EmptyAgileLogger(); }

        public int GetReceiveBufferSize() { return this.receiveBufferSize; }

        public void SetReceiveBufferSize(int size) { this.receiveBufferSize = size; }

        public int GetSendBufferSize() { return this.sendBufferSize; }

        public void SetSendBufferSize(int size) { this.sendBufferSize = size; }

        public int SocketSendBuffSize
        {
            get { return this.sendBufferSize; }
            set { this.sendBufferSize = value; }
        }

        /// <summary>The local address the socket binds to (null: any).</summary>
        public string GetRemoteHost() { return this.remoteHost; }

        public void SetRemoteHost(string host) { this.remoteHost = host; }

        public ClientContext GetSettings() { return this.settings; }

        public void SetSettings(ClientContext codec) { this.settings = codec; }

        public ILoggerBinding GetState() { return this.handler; }

        public void SetState(ILoggerBinding value) { this.handler = value; }

        public int Port { get { return this.port; } }

        public void SetPort(int value) { this.port = value; }

        public string ServerID { get { return this.serverID; } }

        public void SetServerID(string value) { this.serverID = value; }

        /// <summary>The handler runs once, when the engine is disposed.</summary>
        public void AddMessageReceivedHandler(CbGeneric<IPeerConnection> value)
        {
            this.closedHandlers = (CbGeneric<IPeerConnection>)Delegate.Combine(this.closedHandlers, value);
        }

        public void Initialize()
        {
            UdpSocketWrapper socket = this.CreateProtocolHandler();
            socket.SetLogger(this.logger);
            socket.AddErrorHandler(delegate (Exception e)
            {
                if (!this.closed)
                {
                    this.logger.Log(e, GetType().ToString() + ".Receive", ErrorLevel.High);
                }
            });
            socket.SetSocketInt(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, this.sendBufferSize);
            socket.SetSocketInt(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, this.receiveBufferSize);
            // Keeps an ICMP port-unreachable from surfacing as a reset on later receives.
            try
            {
                socket.IOControlByCode(SIO_UDP_CONNRESET, new byte[] { 0, 0, 0, 0 }, null);
            }
            catch (Exception)
            {
            }
            this.port = socket.GetLocalPort();
            object source = this.settings;
            this.decoder = MessageFactory.CreateMessage(this.encoder, source, this.maxMessageSize, this.serverID);
            this.transport = socket;
            this.transport.DataReceived += new CbGeneric<IPEndPoint, byte[]>(this.OnDataReceived);
            socket.Initialize();
        }

        private void OnDataReceived(IPEndPoint endPoint, byte[] data)
        {
            try
            {
                PeerConnection read = this.decoder.HandleDatagram(endPoint, data);
                if (read == null)
                {
                    return;
                }
                if (!read.IsValid)
                {
                    CbGeneric<IPEndPoint, MessageInvalidType> h = this.InvalidMessageReceived;
                    if (h != null)
                    {
                        h(endPoint, read.InvalidType);
                    }
                    return;
                }
                ILoggerBinding target = this.handler;
                if (target == null)
                {
                    return;
                }
                IPacketContract answer = target.Relay(read.Channel);
                if (answer != null)
                {
                    this.transport.SendRaw(answer.ToStream(), endPoint);
                }
            }
            catch (Exception e)
            {
                this.logger.Log(e, GetType().ToString() + ".OnDataReceived", ErrorLevel.High);
            }
        }

        /// <summary>Sends the message and returns once it is written to the socket.</summary>
        public void SendMessage(IPacketContract message, IPEndPoint endPoint)
        {
            byte[] data = this.Prepare(message);
            if (data != null)
            {
                this.transport.Send(data, endPoint);
            }
        }

        /// <summary>Sends the message without waiting for the socket.</summary>
        public void SendMessageTo(IPacketContract message, IPEndPoint endPoint)
        {
            byte[] data = this.Prepare(message);
            if (data != null)
            {
                this.transport.SendRaw(data, endPoint);
            }
        }

        private byte[] Prepare(IPacketContract message)
        {
            if (message == null)
            {
                return null;
            }
            if (this.transport == null)
            {
                throw new InvalidOperationException("The engine is not initialized.");
            }
            byte[] data = message.ToStream();
            if (data.Length > this.maxMessageSize)
            {
                throw new Exception(string.Format("Message of type {0} is longer than {1} bytes.", message.Header.MessageType, this.maxMessageSize));
            }
            return data;
        }

        public void Dispose()
        {
            if (this.closed)
            {
                return;
            }
            this.closed = true;
            if (this.transport != null)
            {
                this.transport.Dispose();
            }
            CbGeneric<IPeerConnection> h = Interlocked.Exchange(ref this.closedHandlers, null);
            if (h != null)
            {
                h((IPeerConnection)this);
            }
        }
    }
}
