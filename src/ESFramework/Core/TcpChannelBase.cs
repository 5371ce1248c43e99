using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AgileChannels;
using App.Networking;
using ESBasic;
using ESBasic.Loggers;
using ESFramework.Engine.Tcp.Passive;
using jWHKAXjAxZvRtEph3G9;
using LoggerBinding;
using Messaging5;
using NBEA0BjvPc38JjRTvkK;
using PacketContract;

namespace ESFramework.Core
{
    // Own engine type, written from its callers: the client side TCP channel. It connects (directly
    // or through a SOCKS5 proxy), writes framed messages, hands received ones to the handler set
    // by SetState and sends back the answers, and rebuilds a lost connection. Subclasses read the
    // frames (OnDisconnected starts their read loop on `stream`).
    internal abstract class TcpChannelBase : ClientConnection
    {
        protected NetworkStream stream;
        protected IPEndPoint sessionState;
        protected IAgileLogger logger = new EmptyAgileLogger();

        private readonly object sendLock = new object();
        private readonly object connectLock = new object();
        private ClientContext settings;
        private ILoggerBinding handler;
        private AgileIPE serverAddress;
        private string localHost;
        private int localPort;
        private int receiveBufferSize = 1024 * 1024;
        private int sendBufferSize = 1024 * 1024;
        private int socketSendBuffSize = 8192;
        private int writeTimeout = -1;
        private TcpClient tcpClient;
        private string localEndPoint;
        private volatile bool connected;
        private volatile bool busy;
        private volatile bool disposed;
        private volatile bool loggedOn;
        private volatile bool rebuilding;
        private bool autoReconnect = true;
        private Sock5ProxyInfo sock5ProxyInfo;
        private CbGeneric rebuildSucceedHandler;
        private readonly List<CbGeneric<IPeerConnection>> closedHandlers = new List<CbGeneric<IPeerConnection>>();

        public event CbGeneric<IPEndPoint, MessageInvalidType> InvalidMessageReceived;
        public event CbGeneric ConnectionInterrupted;
        public event CbGeneric ConnectionRebuildStart;
        public event CbGeneric ConnectionRebuildSucceed;
        public event CbGeneric ConnectionRebuildFailure;

        /// <summary>
        /// Starts reading frames from `stream`; called every time a connection is made.
        /// </summary>
        protected abstract void OnDisconnected();

        public abstract ChannelHandle GetEncoder();

        #region settings
        public IAgileLogger GetLogger() { return this.logger; }
        public void SetLogger(IAgileLogger value) { this.logger = value ?? new EmptyAgileLogger(); }
        public int GetReceiveBufferSize() { return this.receiveBufferSize; }
        public void SetReceiveBufferSize(int size) { this.receiveBufferSize = size; }
        public int GetSendBufferSize() { return this.sendBufferSize; }
        public void SetSendBufferSize(int size) { this.sendBufferSize = size; }
        public string GetRemoteHost() { return this.localHost; }
        public void SetRemoteHost(string host) { this.localHost = host; }
        public ClientContext GetSettings() { return this.settings; }
        public void SetSettings(ClientContext codec) { this.settings = codec; }
        public ILoggerBinding GetState() { return this.handler; }
        public void SetState(ILoggerBinding value) { this.handler = value; }
        public int Port { get { return this.localPort; } }
        public void SetPort(int port) { this.localPort = port; }
        public int GetLocalPort() { return this.localPort; }

        public string GetEndpointId()
        {
            return this.connected ? this.localEndPoint : null;
        }
        public void SetLocalPort(int port) { this.localPort = port; }
        public AgileIPE GetMode() { return this.serverAddress; }
        public void SetMode(AgileIPE address) { this.serverAddress = address; }
        public Sock5ProxyInfo Sock5ProxyInfo { get { return this.sock5ProxyInfo; } set { this.sock5ProxyInfo = value; } }
        public bool AutoReconnect { get { return this.autoReconnect; } set { this.autoReconnect = value; } }
        public bool ChannelIsBusy { get { return this.busy; } }
        public bool Connected { get { return this.connected; } }
        public bool IsConnected() { return this.connected; }

        public int SocketSendBuffSize
        {
            get { return this.socketSendBuffSize; }
            set { this.socketSendBuffSize = value; }
        }

        public void SetWriteTimeout(int milliseconds)
        {
            this.writeTimeout = milliseconds <= 0 ? -1 : milliseconds;
            NetworkStream s = this.stream;
            if (s != null)
            {
                s.WriteTimeout = this.writeTimeout;
            }
        }

        public void SetConnectionRebuildSucceedHandler(CbGeneric value) { this.rebuildSucceedHandler = value; }

        public void AddMessageReceivedHandler(CbGeneric<IPeerConnection> value)
        {
            lock (this.closedHandlers)
            {
                this.closedHandlers.Add(value);
            }
        }
        #endregion

        #region connecting
        /// <summary>
        /// Connects to the address given by SetMode and starts receiving.
        /// </summary>
        public void Initialize()
        {
            if (this.serverAddress == null)
            {
                throw new InvalidOperationException("The server address is not set.");
            }
            this.Connect();
        }

        public void Start()
        {
            if (!this.connected && !this.disposed)
            {
                this.Connect();
            }
        }

        public void OnLogonSucceeded()
        {
            this.loggedOn = true;
        }

        private void Connect()
        {
            lock (this.connectLock)
            {
                NetworkStream s;
                TcpClient client;
                if (this.sock5ProxyInfo == null)
                {
                    TcpConnection connection = new TcpConnection(this.serverAddress.Host, this.serverAddress.Port, this.localPort, this.localHost);
                    connection.SendBufferSize = this.socketSendBuffSize;
                    connection.ReceiveBufferSize = this.socketSendBuffSize;
                    s = connection.Connect3();
                    client = null;
                    this.localEndPoint = connection.LocalAddress + ":" + connection.LocalPort;
                }
                else
                {
                    client = new TcpClient();
                    client.Connect(this.sock5ProxyInfo.ProxyServerIP, this.sock5ProxyInfo.ProxyServerPort);
                    s = client.GetStream();
                    Socks5Connect(s, this.sock5ProxyInfo, this.serverAddress.Host, this.serverAddress.Port);
                    this.localEndPoint = client.Client.LocalEndPoint.ToString();
                }
                s.WriteTimeout = this.writeTimeout;
                this.tcpClient = client;
                this.stream = s;
                this.sessionState = this.serverAddress.EndPoint;
                this.connected = true;
                this.OnDisconnected();
            }
        }

        /// <summary>
        /// SOCKS5 CONNECT (RFC 1928), with user name / password authentication (RFC 1929) when the
        /// proxy asks for it.
        /// </summary>
        private static void Socks5Connect(NetworkStream s, Sock5ProxyInfo proxy, string host, int port)
        {
            bool withPassword = !string.IsNullOrEmpty(proxy.UserName);
            byte[] hello = withPassword ? new byte[] { 5, 2, 0, 2 } : new byte[] { 5, 1, 0 };
            s.Write(hello, 0, hello.Length);
            byte[] choice = NetworkHelper.ReceiveData(s, 2);
            if (choice[0] != 5 || choice[1] == 0xFF)
            {
                throw new IOException("The SOCKS5 proxy refused every authentication method.");
            }
            if (choice[1] == 2)
            {
                byte[] user = Encoding.UTF8.GetBytes(proxy.UserName ?? "");
                byte[] pass = Encoding.UTF8.GetBytes(proxy.Password ?? "");
                MemoryStream auth = new MemoryStream();
                auth.WriteByte(1);
                auth.WriteByte((byte)user.Length);
                auth.Write(user, 0, user.Length);
                auth.WriteByte((byte)pass.Length);
                auth.Write(pass, 0, pass.Length);
                s.Write(auth.ToArray(), 0, (int)auth.Length);
                byte[] authReply = NetworkHelper.ReceiveData(s, 2);
                if (authReply[1] != 0)
                {
                    throw new IOException("The SOCKS5 proxy refused the user name or password.");
                }
            }
            MemoryStream request = new MemoryStream();
            request.Write(new byte[] { 5, 1, 0 }, 0, 3);
            IPAddress address;
            if (IPAddress.TryParse(host, out address))
            {
                request.WriteByte(address.AddressFamily == AddressFamily.InterNetworkV6 ? (byte)4 : (byte)1);
                byte[] a = address.GetAddressBytes();
                request.Write(a, 0, a.Length);
            }
            else
            {
                byte[] name = Encoding.ASCII.GetBytes(host);
                request.WriteByte(3);
                request.WriteByte((byte)name.Length);
                request.Write(name, 0, name.Length);
            }
            request.WriteByte((byte)(port >> 8));
            request.WriteByte((byte)port);
            s.Write(request.ToArray(), 0, (int)request.Length);
            byte[] reply = NetworkHelper.ReceiveData(s, 4);
            if (reply[1] != 0)
            {
                throw new IOException("The SOCKS5 proxy could not connect, code " + reply[1] + ".");
            }
            int rest = reply[3] == 1 ? 4 : reply[3] == 4 ? 16 : NetworkHelper.ReceiveData(s, 1)[0];
            NetworkHelper.ReceiveData(s, rest + 2);
        }

        /// <summary>
        /// Called by the read loop when the stream ended (closedByPeer) or was refused.
        /// </summary>
        protected void HandleDisconnect(NetworkStream closed, bool closedByPeer)
        {
            lock (this.connectLock)
            {
                if (closed != this.stream || !this.connected)
                {
                    return;
                }
                this.connected = false;
                try { closed.Close(); } catch { }
                if (this.tcpClient != null)
                {
                    try { this.tcpClient.Close(); } catch { }
                }
            }
            if (this.disposed)
            {
                return;
            }
            this.Raise(this.ConnectionInterrupted);
            if (this.autoReconnect && this.loggedOn)
            {
                this.BeginRebuild();
            }
        }

        private void BeginRebuild()
        {
            if (this.rebuilding)
            {
                return;
            }
            this.rebuilding = true;
            Thread thread = new Thread(new ThreadStart(this.Rebuild));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Rebuild()
        {
            try
            {
                this.Raise(this.ConnectionRebuildStart);
                while (!this.disposed && this.autoReconnect && !this.connected)
                {
                    try
                    {
                        this.Connect();
                    }
                    catch (Exception ex)
                    {
                        this.logger.Log(ex, "Rebuilding the connection failed.", ErrorLevel.Standard);
                        this.Raise(this.ConnectionRebuildFailure);
                        Thread.Sleep(3000);
                        continue;
                    }
                    if (this.rebuildSucceedHandler != null)
                    {
                        this.rebuildSucceedHandler();
                    }
                    this.Raise(this.ConnectionRebuildSucceed);
                }
            }
            finally
            {
                this.rebuilding = false;
            }
        }

        public void CloseConnection(bool attemptReconnect)
        {
            NetworkStream s = this.stream;
            bool keep = this.autoReconnect;
            this.autoReconnect = attemptReconnect;
            try
            {
                if (s != null)
                {
                    this.HandleDisconnect(s, false);
                }
            }
            finally
            {
                if (!attemptReconnect)
                {
                    this.autoReconnect = keep;
                }
            }
        }

        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }
            this.disposed = true;
            NetworkStream s = this.stream;
            if (s != null)
            {
                this.HandleDisconnect(s, false);
            }
            CbGeneric<IPeerConnection>[] list;
            lock (this.closedHandlers)
            {
                list = this.closedHandlers.ToArray();
            }
            foreach (CbGeneric<IPeerConnection> closedHandler in list)
            {
                closedHandler(this);
            }
        }
        #endregion

        #region sending and receiving
        /// <summary>
        /// Writes one framed message. With Discard, a message meets a busy channel and is dropped
        /// (false); with Continue it waits for the channel. Returns false when not connected.
        /// </summary>
        public bool TryOpen(IPacketContract message, bool post, ActionTypeOnChannelIsBusy actionType)
        {
            byte[] data = message.ToStream();
            if (actionType == ActionTypeOnChannelIsBusy.Discard)
            {
                if (!Monitor.TryEnter(this.sendLock))
                {
                    return false;
                }
            }
            else
            {
                Monitor.Enter(this.sendLock);
            }
            try
            {
                NetworkStream s = this.stream;
                if (!this.connected || s == null)
                {
                    return false;
                }
                this.busy = true;
                s.Write(data, 0, data.Length);
                return true;
            }
            catch (Exception ex)
            {
                if (ex is IOException || ex is ObjectDisposedException)
                {
                    this.HandleDisconnect(this.stream, true);
                    return false;
                }
                throw;
            }
            finally
            {
                this.busy = false;
                Monitor.Exit(this.sendLock);
            }
        }

        protected void OnMessageInvalid(IPEndPoint endPoint, MessageInvalidType invalidType)
        {
            CbGeneric<IPEndPoint, MessageInvalidType> h = this.InvalidMessageReceived;
            if (h != null)
            {
                h(endPoint, invalidType);
            }
        }

        /// <summary>
        /// Hands a received message to the handler; an answer it returns goes back on this channel.
        /// </summary>
        protected void OnMessageReceived(IPacketContract message)
        {
            ILoggerBinding target = this.handler;
            if (target == null)
            {
                return;
            }
            try
            {
                IPacketContract answer = target.Relay(message);
                if (answer != null)
                {
                    this.TryOpen(answer, false, ActionTypeOnChannelIsBusy.Continue);
                }
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, "Handling a received message failed.", ErrorLevel.Standard);
            }
        }

        private void Raise(CbGeneric h)
        {
            if (h == null)
            {
                return;
            }
            try
            {
                h();
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, "A connection event handler failed.", ErrorLevel.Standard);
            }
        }
        #endregion
    }
}
