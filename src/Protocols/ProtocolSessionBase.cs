// Stands in for the lost base of the TCP listener of the renamed engine side (StreamReceiver):
// the listening, sessions and writes are those of jUBfQg5CPgKw2mmws1h.TcpSessionListener; this
// passes each message to the channel host and sends the host's answer back over the same connection.
using System;
using System.Net;
using ESBasic;
using ESBasic.Loggers;
using BroadcastChannel;
using ChannelHost;
using ChannelModels;
using ClientSession2;
using Closing;
using jUBfQg5CPgKw2mmws1h;
using Modes;
using MvEMkjewo8IiAHdHnXL;
using Sessions5;
using SOLTADEX.Communication.Basic;
using Status;

namespace Protocols
{
    internal abstract class ProtocolSessionBase : TcpSessionListener<IUserSession, CloseReason>, ConnectionSource, OP1MvbPXtT8S2keIwUZ.IPeerConnection, IBroadcastChannel
    {
        private ChannelCodec codec;
        private IChannelHost host;
        private B4MBKnY12hcwYT1d1ES.SessionBase messageFilter;
        private int maxMessageLength = 1024 * 1024;
        private CbGeneric<ConnectionSource> closedHandlers;
        private readonly CbGeneric<IUserSession, IPacket> settings;

        /// <summary>Whether Initialize checks the licence before it listens.</summary>
        protected bool VerifyLicense = true;

        public event CbGeneric<IPacket> MessageReceived;

        public event CbGeneric<IPEndPoint, ConnectionState> InvalidMessageReceived;

        protected ProtocolSessionBase() : base(CloseReason.Disconnected, CloseReason.Send)
        {
            this.socketReceiveBuffSize = 8192;
            this.settings = new CbGeneric<IUserSession, IPacket>(this.HandleMessage);
        }

        #region what the subclasses provide
        public abstract ClientKind GetMode();

        public virtual void SetSession(ChannelCodec value) { this.codec = value; }

        public virtual ChannelCodec GetSession() { return this.codec; }

        protected override bool IsClosed(IUserSession session) { return session.IsDead(); }

        protected override void MarkClosed(IUserSession session) { session.SetDead(true); }

        protected override void SetWriting(IUserSession session, bool writing)
        {
            if (writing) { session.Disconnect(); } else { session.Reconnect(); }
        }

        protected override System.Net.Sockets.NetworkStream StreamOf(IUserSession session) { return session.GetStream(); }

        protected override IPEndPoint EndPointOf(IUserSession session) { return session.GetEndPoint(); }
        #endregion

        #region settings
        /// <summary>Called by each connection with each message it has read.</summary>
        protected CbGeneric<IUserSession, IPacket> Settings
        {
            get { return this.settings; }
        }

        protected IAgileLogger Logger
        {
            get { return this.listenerLogger; }
        }

        public IAgileLogger EsfLogger
        {
            set { this.listenerLogger = value ?? new EmptyAgileLogger(); }
        }

        /// <summary>True once the listener was stopped: its connections read no further.</summary>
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
        #endregion

        #region messages
        /// <summary>
        /// Drops what the server host refuses (before logon, all but logon and heartbeat); otherwise
        /// raises MessageReceived, lets the channel host answer, and sends the answer back.
        /// </summary>
        protected void HandleMessage(IUserSession session, IPacket message)
        {
            try
            {
                B4MBKnY12hcwYT1d1ES.SessionBase filter = this.messageFilter;
                if (filter != null && !filter.IsMessageValid(session.GetEndPoint(), session.GetSendState(), message))
                {
                    return;
                }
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
                    this.Write(session, answer.GetBody(), false);
                }
            }
            catch (Exception ex)
            {
                this.listenerLogger.Log(ex, GetType().ToString() + ".HandleMessage", ErrorLevel.Standard);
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
        #endregion

        protected override void OnDisposed()
        {
            CbGeneric<ConnectionSource> closed = System.Threading.Interlocked.Exchange(ref this.closedHandlers, null);
            if (closed != null)
            {
                closed(this);
            }
        }

        #region IPeerConnection
        void OP1MvbPXtT8S2keIwUZ.IPeerConnection.SetMessageFilter(B4MBKnY12hcwYT1d1ES.SessionBase value) { this.messageFilter = value; }

        /// <summary>None: each connection is taken as soon as it comes.</summary>
        int OP1MvbPXtT8S2keIwUZ.IPeerConnection.GetBacklog() { return 0; }

        int OP1MvbPXtT8S2keIwUZ.IPeerConnection.GetConnectionCount() { return this.ConnectionCount; }

        void OP1MvbPXtT8S2keIwUZ.IPeerConnection.SetWriteTimeout(int milliseconds) { this.writeTimeout = milliseconds; }

        void OP1MvbPXtT8S2keIwUZ.IPeerConnection.SetReceiveBufferSize(int size) { this.socketReceiveBuffSize = size; }

        void OP1MvbPXtT8S2keIwUZ.IPeerConnection.SetActive(bool enabled) { this.active = enabled; }

        void OP1MvbPXtT8S2keIwUZ.IPeerConnection.SetUserID(IPEndPoint endPoint, string userID)
        {
            IUserSession session = this.Find(endPoint);
            if (session != null)
            {
                session.SetUserId(userID);
            }
        }

        void OP1MvbPXtT8S2keIwUZ.IPeerConnection.CloseConnection(IPEndPoint endPoint, CloseReason reason)
        {
            IUserSession session = this.Find(endPoint);
            if (session != null)
            {
                this.CloseConnection(session, reason);
            }
        }

        void OP1MvbPXtT8S2keIwUZ.IPeerConnection.Close() { this.Dispose(); }
        #endregion

        #region IBroadcastChannel
        /// <summary>True while a write to the connection is under way.</summary>
        public bool ChannelIsBusy(IPEndPoint endPoint)
        {
            IUserSession session = this.Find(endPoint);
            return session != null && session.IsBusy();
        }

        /// <summary>False when there is no such connection, or it is busy and Discard was asked.</summary>
        public bool TrySend(IPEndPoint endPoint, IPacket message, ActionTypeOnChannelIsBusy actionType)
        {
            IUserSession session = this.Find(endPoint);
            return session != null && this.Write(session, message.GetBody(), actionType == ActionTypeOnChannelIsBusy.Discard);
        }

        public bool TrySendWithRetry(IPEndPoint endPoint, IPacket message, ActionTypeOnChannelIsBusy actionType)
        {
            return this.TrySend(endPoint, message, actionType);
        }
        #endregion

        #region ConnectionSource
        ClientKind ConnectionSource.GetMode() { return this.GetMode(); }

        void ConnectionSource.SetPort(int value) { this.port = value; }

        void ConnectionSource.SetBindingAddress(string address) { this.bindingHost = address; }

        IAgileLogger ConnectionSource.GetLogger() { return this.listenerLogger; }

        int ConnectionSource.GetReceiveBufferSize() { return this.socketReceiveBuffSize; }

        void ConnectionSource.SetReceiveBufferSize(int size) { this.socketReceiveBuffSize = size; }

        int ConnectionSource.GetSendBufferSize() { return this.socketSendBuffSize; }

        void ConnectionSource.SetSendBufferSize(int size) { this.socketSendBuffSize = size; }

        int ConnectionSource.GetMaxMessageLength() { return this.maxMessageLength; }

        void ConnectionSource.AssignMaxMessageLength(int length) { this.maxMessageLength = length; }

        IChannelHost ConnectionSource.GetChannelHost() { return this.host; }

        void ConnectionSource.imethod_16(IChannelHost value) { this.host = value; }

        ChannelCodec ConnectionSource.GetCodec() { return this.GetSession(); }

        void ConnectionSource.AssignCodec(ChannelCodec value) { this.SetSession(value); }

        void ConnectionSource.SetCodec(ChannelCodec value) { this.SetSession(value); }

        void ConnectionSource.SetChannelHost(IChannelHost value) { this.host = value; }

        void ConnectionSource.SetMaxMessageLength(int length) { this.maxMessageLength = length; }

        void ConnectionSource.AddDisposedHandler(CbGeneric<ConnectionSource> handler)
        {
            this.closedHandlers = (CbGeneric<ConnectionSource>)Delegate.Combine(this.closedHandlers, handler);
        }
        #endregion
    }
}
