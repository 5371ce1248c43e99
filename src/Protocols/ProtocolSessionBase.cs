// Stands in for the lost base of the TCP listener of the renamed engine side (StreamReceiver),
// written from the subclass's calls and from its twin jUBfQg5CPgKw2mmws1h.SessionBase: it accepts
// connections, keeps one session per end point, lets the subclass read the frames, passes each
// message to the channel host and sends the host's answer back over the same connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ESBasic;
using ESBasic.Loggers;
using ChannelHost;
using ChannelModels;
using ClientSession2;
using Closing;
using Modes;
using MvEMkjewo8IiAHdHnXL;
using Sessions5;
using Status;

namespace Protocols
{
    internal abstract class ProtocolSessionBase : ConnectionSource, IDisposable
    {
        private readonly Dictionary<IPEndPoint, IUserSession> sessions = new Dictionary<IPEndPoint, IUserSession>();
        private TcpListener tcpListener;
        private ChannelCodec codec;
        private IChannelHost host;
        private IAgileLogger logger = new EmptyAgileLogger();
        private string bindingHost;
        private int port;
        private int receiveBufferSize = 8192;
        private int sendBufferSize = 8192;
        private int maxMessageLength = 1024 * 1024;
        private volatile bool stopped = true;
        private bool disposed;
        private CbGeneric<ConnectionSource> closedHandlers;
        private readonly CbGeneric<IUserSession, IPacket> settings;

        /// <summary>Whether Initialize checks the licence before it listens.</summary>
        protected bool VerifyLicense = true;

        public event CbGeneric<IPacket> MessageReceived;

        public event CbGeneric<IPEndPoint, ConnectionState> InvalidMessageReceived;

        public event CbGeneric<IPEndPoint> SomeOneConnected;

        public event CbGeneric<IPEndPoint, CloseReason> SomeOneDisconnected;

        protected ProtocolSessionBase()
        {
            this.settings = new CbGeneric<IUserSession, IPacket>(this.HandleMessage);
        }

        #region what the subclasses provide
        public abstract ClientKind GetMode();

        internal abstract IUserSession CreateConnection(NetworkStream stream, IPEndPoint endPoint);

        /// <summary>Starts the next read of the session's stream.</summary>
        internal abstract void BeginReceive(IUserSession session);

        protected abstract void OnReceiveCompleted(IAsyncResult result);

        public virtual void SetSession(ChannelCodec value) { this.codec = value; }

        public virtual ChannelCodec GetSession() { return this.codec; }
        #endregion

        #region settings
        /// <summary>Called by each connection with each message it has read.</summary>
        protected CbGeneric<IUserSession, IPacket> Settings
        {
            get { return this.settings; }
        }

        protected IAgileLogger Logger
        {
            get { return this.logger; }
        }

        public IAgileLogger EsfLogger
        {
            set { this.logger = value ?? new EmptyAgileLogger(); }
        }

        public int Port
        {
            get { return this.port; }
        }

        /// <summary>True until Initialize has started listening, and again once the listener stops.</summary>
        public bool IsStopped
        {
            get { return this.stopped; }
        }

        /// <summary>Longest message (header and body) a connection may send.</summary>
        protected int GetMaxMessageLength()
        {
            return this.maxMessageLength;
        }

        /// <summary>Messages are handled on the network thread, not through the session's queue.</summary>
        protected bool UseMessageQueue()
        {
            return false;
        }

        public int ConnectionCount
        {
            get
            {
                lock (this.sessions)
                {
                    return this.sessions.Count;
                }
            }
        }
        #endregion

        #region listening
        /// <summary>Starts listening on the port (on the bound address, or on all addresses).</summary>
        public virtual void Initialize()
        {
            IPAddress address = string.IsNullOrEmpty(this.bindingHost) ? IPAddress.Any : IPAddress.Parse(this.bindingHost);
            this.tcpListener = new TcpListener(address, this.port);
            this.tcpListener.Start();
            if (this.port == 0)
            {
                this.port = ((IPEndPoint)this.tcpListener.LocalEndpoint).Port;
            }
            this.stopped = false;
            this.tcpListener.BeginAcceptTcpClient(new AsyncCallback(this.OnAccepted), this.tcpListener);
        }

        private void OnAccepted(IAsyncResult result)
        {
            TcpListener listener = (TcpListener)result.AsyncState;
            TcpClient client;
            try
            {
                client = listener.EndAcceptTcpClient(result);
            }
            catch (Exception)
            {
                return;
            }
            if (!this.stopped)
            {
                try
                {
                    listener.BeginAcceptTcpClient(new AsyncCallback(this.OnAccepted), listener);
                }
                catch (Exception ex)
                {
                    this.logger.Log(ex, GetType().ToString() + ".OnAccepted", ErrorLevel.High);
                }
            }
            if (this.stopped)
            {
                client.Close();
                return;
            }
            try
            {
                client.SendBufferSize = this.sendBufferSize;
                client.ReceiveBufferSize = this.receiveBufferSize;
                NetworkStream stream = client.GetStream();
                IPEndPoint endPoint = (IPEndPoint)client.Client.RemoteEndPoint;
                IUserSession session = this.CreateConnection(stream, endPoint);
                lock (this.sessions)
                {
                    this.sessions[endPoint] = session;
                }
                CbGeneric<IPEndPoint> h = this.SomeOneConnected;
                if (h != null)
                {
                    h(endPoint);
                }
                this.BeginReceive(session);
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, GetType().ToString() + ".OnAccepted", ErrorLevel.Standard);
                client.Close();
            }
        }

        private IUserSession Find(IPEndPoint endPoint)
        {
            if (endPoint == null)
            {
                return null;
            }
            lock (this.sessions)
            {
                IUserSession session;
                return this.sessions.TryGetValue(endPoint, out session) ? session : null;
            }
        }
        #endregion

        #region messages
        /// <summary>Raises MessageReceived, lets the channel host answer, and sends the answer back.</summary>
        protected void HandleMessage(IUserSession session, IPacket message)
        {
            try
            {
                CbGeneric<IPacket> received = this.MessageReceived;
                if (received != null)
                {
                    received(message);
                }
                IChannelHost target = this.host;
                if (target == null)
                {
                    return;
                }
                IPacket answer = target.Route(message);
                if (answer != null)
                {
                    this.Write(session, answer, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
                }
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, GetType().ToString() + ".HandleMessage", ErrorLevel.Standard);
            }
        }

        protected void OnInvalidMessage(IPEndPoint endPoint, ConnectionState state)
        {
            CbGeneric<IPEndPoint, ConnectionState> h = this.InvalidMessageReceived;
            if (h != null)
            {
                h(endPoint, state);
            }
        }

        private bool Write(IUserSession session, IPacket message, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action)
        {
            byte[] data = message.GetBody();
            if (action == SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Discard)
            {
                if (!Monitor.TryEnter(session))
                {
                    return false;
                }
            }
            else
            {
                Monitor.Enter(session);
            }
            try
            {
                // IsConnected reports that the session was closed.
                if (session.IsConnected())
                {
                    return false;
                }
                session.Disconnect();
                try
                {
                    session.GetStream().Write(data, 0, data.Length);
                }
                finally
                {
                    session.Reconnect();
                }
                return true;
            }
            catch (Exception ex)
            {
                if (ex is IOException || ex is ObjectDisposedException)
                {
                    this.CloseConnection(session, CloseReason.Disconnected);
                    return false;
                }
                throw;
            }
            finally
            {
                Monitor.Exit(session);
            }
        }

        public bool SendToEndPoint(IPEndPoint endPoint, IPacket message, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action)
        {
            IUserSession session = this.Find(endPoint);
            return session != null && this.Write(session, message, action);
        }
        #endregion

        #region closing
        /// <summary>Closes the session once and reports why.</summary>
        protected void CloseConnection(IUserSession session, CloseReason reason)
        {
            lock (session)
            {
                if (session.IsConnected())
                {
                    return;
                }
                session.SetConnected(true);
            }
            try
            {
                session.GetStream().Close();
            }
            catch
            {
            }
            IPEndPoint endPoint = session.GetEndPoint();
            lock (this.sessions)
            {
                IUserSession current;
                if (this.sessions.TryGetValue(endPoint, out current) && current == session)
                {
                    this.sessions.Remove(endPoint);
                }
            }
            CbGeneric<IPEndPoint, CloseReason> h = this.SomeOneDisconnected;
            if (h != null)
            {
                h(endPoint, reason);
            }
        }

        public void Shutdown()
        {
            this.stopped = true;
            if (this.tcpListener != null)
            {
                this.tcpListener.Stop();
            }
        }

        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }
            this.disposed = true;
            this.Shutdown();
            List<IUserSession> all;
            lock (this.sessions)
            {
                all = new List<IUserSession>(this.sessions.Values);
            }
            foreach (IUserSession session in all)
            {
                this.CloseConnection(session, CloseReason.Send);
            }
            CbGeneric<ConnectionSource> closed = Interlocked.Exchange(ref this.closedHandlers, null);
            if (closed != null)
            {
                closed(this);
            }
        }
        #endregion

        #region ConnectionSource
        ClientKind ConnectionSource.imethod_1() { return this.GetMode(); }

        void ConnectionSource.imethod_5(int value) { this.port = value; }

        void ConnectionSource.imethod_7(string address) { this.bindingHost = address; }

        IAgileLogger ConnectionSource.imethod_8() { return this.logger; }

        int ConnectionSource.imethod_9() { return this.receiveBufferSize; }

        void ConnectionSource.imethod_10(int size) { this.receiveBufferSize = size; }

        int ConnectionSource.imethod_11() { return this.sendBufferSize; }

        void ConnectionSource.imethod_12(int size) { this.sendBufferSize = size; }

        int ConnectionSource.imethod_13() { return this.maxMessageLength; }

        void ConnectionSource.imethod_14(int length) { this.maxMessageLength = length; }

        IChannelHost ConnectionSource.imethod_15() { return this.host; }

        void ConnectionSource.imethod_16(IChannelHost value) { this.host = value; }

        ChannelCodec ConnectionSource.imethod_17() { return this.GetSession(); }

        void ConnectionSource.TyBbjaUfki2(ChannelCodec value) { this.SetSession(value); }

        void ConnectionSource.SetCodec(ChannelCodec value) { this.SetSession(value); }

        void ConnectionSource.SetChannelHost(IChannelHost value) { this.host = value; }

        void ConnectionSource.SetMaxMessageLength(int length) { this.maxMessageLength = length; }

        void ConnectionSource.PEA6F3lef7i(CbGeneric<ConnectionSource> handler)
        {
            this.closedHandlers = (CbGeneric<ConnectionSource>)Delegate.Combine(this.closedHandlers, handler);
        }
        #endregion
    }
}
