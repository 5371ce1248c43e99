using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ClientChannel;
using ESBasic;
using ESBasic.Loggers;
using ESFramework;
using ESFramework.Core;
using ESFramework.Server;
using JIS3ud5HZBuQCsj430w;
using jWHKAXjAxZvRtEph3G9;
using LoggerBinding;
using Messaging5;
using NBEA0BjvPc38JjRTvkK;
using PacketContract;

namespace jUBfQg5CPgKw2mmws1h
{
    // Own engine type, written from its callers: the server's TCP listener. TcpSessionListener
    // accepts connections, keeps one client session per endpoint, lets the subclass read the frames
    // (BeginReceive / OnReceiveCompleted); this passes each message the server host allows to the
    // handler set by SetState, sends the handler's answer back, and writes messages to endpoints.
    // The obfuscated member names are the ones the subclasses call.
    internal abstract class SessionBase : TcpSessionListener<IClientSession, DisconnectedType>, PortListener
    {
        private readonly List<CbGeneric<IPeerConnection>> closedHandlers = new List<CbGeneric<IPeerConnection>>();
        private ClientContext codec;
        private ILoggerBinding handler;
        private IServerHost host;
        private string serverID = "";
        private string peerID;
        private int receiveBufferSize = 1024 * 1024;
        private int sendBufferSize = 1024 * 1024;

        /// <summary>
        /// Whether Initialize checks the licence before it listens.
        /// </summary>
        protected bool w7xlsbdK3aa = true;

        /// <summary>
        /// Given to every session: called with each message it holds.
        /// </summary>
        protected CbGeneric<IClientSession, IPacketContract> messageCallback;

        public event CbGeneric<IPEndPoint, MessageInvalidType> InvalidMessageReceived;
        public event CbGeneric<IPEndPoint, string> UserRegistered;

        protected SessionBase() : base(DisconnectedType.NetworkInterrupted, DisconnectedType.ServerClosed)
        {
            this.messageCallback = new CbGeneric<IClientSession, IPacketContract>(this.HandleMessage);
        }

        #region what the subclasses provide
        public virtual ChannelHandle GetDefaultResult() { return this.ConnectionStatus(); }
        public virtual ChannelHandle ConnectionStatus() { return ChannelHandle.Default; }
        public virtual void SetClientContext(ClientContext value) { this.SetSession(value); }
        public virtual void SetSession(ClientContext value) { this.codec = value; }
        public virtual ClientContext GetClientContext() { return this.GetSession(); }
        public virtual ClientContext GetSession() { return this.codec; }

        internal override IClientSession CreateConnection(NetworkStream stream, IPEndPoint endPoint)
        {
            return this.CreateReceiveState(stream, endPoint);
        }

        internal virtual IClientSession CreateReceiveState(NetworkStream stream, IPEndPoint endPoint)
        {
            return this.BeginSession(stream, endPoint);
        }

        internal virtual IClientSession BeginSession(NetworkStream stream, IPEndPoint endPoint)
        {
            throw new NotSupportedException("This listener has no session type.");
        }

        protected override bool IsClosed(IClientSession session) { return session.IsDead(); }
        protected override void MarkClosed(IClientSession session) { session.SetDead(true); }
        protected override void SetWriting(IClientSession session, bool writing)
        {
            if (writing) { session.Disconnect(); } else { session.Reconnect(); }
        }
        protected override NetworkStream StreamOf(IClientSession session) { return session.GetStream(); }
        protected override IPEndPoint EndPointOf(IClientSession session) { return session.GetEndPoint(); }
        #endregion

        #region settings
        public ChannelHandle GetEncoder() { return this.GetDefaultResult(); }
        public IAgileLogger GetLogger() { return this.listenerLogger; }
        public void SetLogger(IAgileLogger value) { this.listenerLogger = value ?? new EmptyAgileLogger(); }
        public int GetReceiveBufferSize() { return this.receiveBufferSize; }
        public void SetReceiveBufferSize(int size) { this.receiveBufferSize = size; }
        public int GetSendBufferSize() { return this.sendBufferSize; }
        public void SetSendBufferSize(int size) { this.sendBufferSize = size; }
        public string GetRemoteHost() { return this.bindingHost; }
        public void SetRemoteHost(string host) { this.bindingHost = host; }
        public ClientContext GetSettings() { return this.GetClientContext(); }
        public void SetSettings(ClientContext value) { this.SetClientContext(value); }
        public ILoggerBinding GetState() { return this.handler; }
        public void SetState(ILoggerBinding value) { this.handler = value; }
        public int SocketSendBuffSize { get { return this.socketSendBuffSize; } set { this.socketSendBuffSize = value; } }
        public void SetPort(int value) { this.port = value; }
        public string ServerID { get { return this.serverID; } }
        public void SetServerID(string value) { this.serverID = value; }
        public int MaxChannelCacheSize { get; set; }
        public bool IdleFlag { get; set; }
        public void SetHost(IServerHost value) { this.host = value; }
        public void SetServerHost(IServerHost value) { this.host = value; }
        public void SetActive(bool value) { this.active = value; }
        public void SetPeerId(string value) { this.peerID = value; }
        public void SetWriteTimeout(int milliseconds) { this.writeTimeout = milliseconds <= 0 ? -1 : milliseconds; }

        public void AddMessageReceivedHandler(CbGeneric<IPeerConnection> value)
        {
            lock (this.closedHandlers)
            {
                this.closedHandlers.Add(value);
            }
        }

        /// <summary>
        /// The largest message (header and body) a connection may send.
        /// </summary>
        internal int GetMaxMessageSize()
        {
            return this.receiveBufferSize;
        }

        /// <summary>
        /// Whether received messages go through the session's queue instead of being handled on
        /// the network thread. This listener handles them directly.
        /// </summary>
        internal bool UsesReceiveQueue()
        {
            return false;
        }

        public bool IsStopped()
        {
            return this.Stopped;
        }

        public PortListenerState GetPortListenerState()
        {
            return new PortListenerState(this.port, !this.IsStopped(), this.ConnectionCount, this.MaxChannelCacheSize);
        }
        #endregion

        #region messages
        /// <summary>
        /// Handles one received message: the server host may refuse it; otherwise the handler
        /// processes it and its answer goes back to the same connection.
        /// </summary>
        internal void HandleMessage(IClientSession session, IPacketContract message)
        {
            try
            {
                IServerHost h = this.host;
                if (h != null && !h.AllowMessage(session.GetEndPoint(), session.GetSendState(), message))
                {
                    return;
                }
                ILoggerBinding target = this.handler;
                if (target == null)
                {
                    return;
                }
                IPacketContract answer = target.Relay(message);
                if (answer != null)
                {
                    this.Write(session, answer.ToStream(), false);
                }
            }
            catch (Exception ex)
            {
                this.listenerLogger.Log(ex, "Handling a message from " + session.GetEndPoint() + " failed.", ErrorLevel.Standard);
            }
        }

        /// <summary>
        /// Reports a refused message.
        /// </summary>
        internal void OnInvalidMessage(IPEndPoint endPoint, MessageInvalidType invalidType)
        {
            CbGeneric<IPEndPoint, MessageInvalidType> h = this.InvalidMessageReceived;
            if (h != null)
            {
                h(endPoint, invalidType);
            }
        }

        public bool SendToEndPoint(IPEndPoint endPoint, IPacketContract message, ActionTypeOnChannelIsBusy action)
        {
            IClientSession session = this.Find(endPoint);
            return session != null && this.Write(session, message.ToStream(), action == ActionTypeOnChannelIsBusy.Discard);
        }

        public bool SendToEndPointAsync(IPEndPoint endPoint, IPacketContract message, ActionTypeOnChannelIsBusy action)
        {
            IClientSession session = this.Find(endPoint);
            if (session == null)
            {
                return false;
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    this.Write(session, message.ToStream(), action == ActionTypeOnChannelIsBusy.Discard);
                }
                catch (Exception ex)
                {
                    this.listenerLogger.Log(ex, "Sending to " + endPoint + " failed.", ErrorLevel.Standard);
                }
            });
            return true;
        }

        public bool IsChannelBusy(IPEndPoint endPoint)
        {
            return this.Find(endPoint) != null;
        }

        public void SetUserID(IPEndPoint endPoint, string userID)
        {
            IClientSession session = this.Find(endPoint);
            if (session != null)
            {
                session.SetUserId(userID);
            }
        }
        #endregion

        #region closing
        /// <summary>
        /// Closes the session and reports why.
        /// </summary>
        internal void CloseSession(IClientSession session, DisconnectedType disconnectedType)
        {
            this.CloseConnection(session, disconnectedType);
        }

        public void NotifyDisconnected(IPEndPoint endPoint, DisconnectedType cause)
        {
            IClientSession session = this.Find(endPoint);
            if (session != null)
            {
                this.CloseSession(session, cause);
            }
        }

        public void RegisterAddress(IPEndPoint endPoint, string userID)
        {
            this.SetUserID(endPoint, userID);
            CbGeneric<IPEndPoint, string> h = this.UserRegistered;
            if (h != null)
            {
                h(endPoint, userID);
            }
        }

        public void CloseConnection(IPEndPoint endPoint, string reason)
        {
            IClientSession session = this.Find(endPoint);
            if (session == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(reason))
            {
                this.listenerLogger.LogWithTime("Closing the connection from " + endPoint + ": " + reason);
            }
            this.CloseSession(session, DisconnectedType.BeingKickedOut);
        }

        protected override void OnDisposed()
        {
            CbGeneric<IPeerConnection>[] list;
            lock (this.closedHandlers)
            {
                list = this.closedHandlers.ToArray();
            }
            foreach (CbGeneric<IPeerConnection> closed in list)
            {
                closed(this);
            }
        }
        #endregion
    }
}
