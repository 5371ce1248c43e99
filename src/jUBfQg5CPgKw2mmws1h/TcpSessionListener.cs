// Own engine type: the shared core of the engine's two TCP listeners (SessionBase and
// Protocols.ProtocolSessionBase, whose session and close-reason types differ). It accepts
// connections, keeps one session per end point, writes to a session and closes it once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ESBasic;
using ESBasic.Loggers;

namespace jUBfQg5CPgKw2mmws1h
{
    internal abstract class TcpSessionListener<TSession, TReason> : IDisposable where TSession : class
    {
        private readonly Dictionary<IPEndPoint, TSession> sessions = new Dictionary<IPEndPoint, TSession>();
        private readonly TReason lostReason;
        private readonly TReason closedReason;
        private TcpListener tcpListener;
        private bool disposed;
        protected string bindingHost;
        protected int port;
        protected int socketSendBuffSize = 8192;
        /// <summary>The socket's receive buffer; 0 keeps the system's.</summary>
        protected int socketReceiveBuffSize;
        protected int writeTimeout = -1;
        protected bool active = true;

        /// <summary>
        /// The logger.
        /// </summary>
        protected IAgileLogger listenerLogger = new EmptyAgileLogger();

        /// <summary>
        /// True once the listener was stopped.
        /// </summary>
        protected volatile bool stopped;

        public event CbGeneric<IPEndPoint> SomeOneConnected;
        public event CbGeneric<IPEndPoint, TReason> SomeOneDisconnected;

        /// <summary>lostReason: a write found the connection gone; closedReason: the listener was disposed.</summary>
        protected TcpSessionListener(TReason lostReason, TReason closedReason)
        {
            this.lostReason = lostReason;
            this.closedReason = closedReason;
        }

        #region what the subclasses provide
        internal abstract TSession CreateConnection(NetworkStream stream, IPEndPoint endPoint);

        /// <summary>
        /// Starts the next read of the session's stream.
        /// </summary>
        internal abstract void BeginReceive(TSession session);

        protected abstract void OnReceiveCompleted(IAsyncResult result);

        /// <summary>The session's closed flag (IsDead of the session interfaces).</summary>
        protected abstract bool IsClosed(TSession session);

        protected abstract void MarkClosed(TSession session);

        /// <summary>Marks the session busy while a write runs (Disconnect), and free again (Reconnect).</summary>
        protected abstract void SetWriting(TSession session, bool writing);

        protected abstract NetworkStream StreamOf(TSession session);

        protected abstract IPEndPoint EndPointOf(TSession session);

        /// <summary>Called once by Dispose after every session is closed.</summary>
        protected abstract void OnDisposed();
        #endregion

        public int Port { get { return this.port; } }

        public bool AsynConnectionEvent { get; set; }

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

        /// <summary>
        /// True until Initialize has started listening, and again once the listener stops.
        /// </summary>
        protected bool Stopped
        {
            get { return this.stopped || this.tcpListener == null; }
        }

        /// <summary>
        /// Starts listening on the port (on the bound address, or on all addresses).
        /// </summary>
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
            TcpClient client = null;
            try
            {
                client = listener.EndAcceptTcpClient(result);
            }
            catch (Exception)
            {
                // A client that reset its connection before it was taken: the next accept is
                // still queued below.
            }
            if (!this.stopped)
            {
                try
                {
                    listener.BeginAcceptTcpClient(new AsyncCallback(this.OnAccepted), listener);
                }
                catch (Exception ex)
                {
                    this.listenerLogger.Log(ex, "The listener stopped accepting connections.", ErrorLevel.High);
                }
            }
            if (client == null)
            {
                return;
            }
            if (this.stopped || !this.active)
            {
                client.Close();
                return;
            }
            this.Accept(client);
        }

        /// <summary>
        /// Takes an accepted connection: its session joins the listener's sessions and starts
        /// reading.
        /// </summary>
        internal void Accept(TcpClient client)
        {
            try
            {
                client.SendBufferSize = this.socketSendBuffSize;
                if (this.socketReceiveBuffSize > 0)
                {
                    client.ReceiveBufferSize = this.socketReceiveBuffSize;
                }
                NetworkStream stream = client.GetStream();
                stream.WriteTimeout = this.writeTimeout;
                IPEndPoint endPoint = (IPEndPoint)client.Client.RemoteEndPoint;
                TSession session = this.CreateConnection(stream, endPoint);
                lock (this.sessions)
                {
                    this.sessions[endPoint] = session;
                }
                this.RaiseConnected(endPoint);
                this.BeginReceive(session);
            }
            catch (Exception ex)
            {
                this.listenerLogger.Log(ex, "Accepting a connection failed.", ErrorLevel.Standard);
                client.Close();
            }
        }

        private void RaiseConnected(IPEndPoint endPoint)
        {
            CbGeneric<IPEndPoint> h = this.SomeOneConnected;
            if (h == null)
            {
                return;
            }
            if (this.AsynConnectionEvent)
            {
                ThreadPool.QueueUserWorkItem(delegate { h(endPoint); });
            }
            else
            {
                h(endPoint);
            }
        }

        protected TSession Find(IPEndPoint endPoint)
        {
            if (endPoint == null)
            {
                return null;
            }
            lock (this.sessions)
            {
                TSession session;
                return this.sessions.TryGetValue(endPoint, out session) ? session : null;
            }
        }

        /// <summary>
        /// Writes the bytes to the session's stream, one write at a time; with discard, gives up
        /// when another write holds the session. A lost connection closes the session.
        /// </summary>
        protected bool Write(TSession session, byte[] data, bool discard)
        {
            if (discard)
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
                if (this.IsClosed(session))
                {
                    return false;
                }
                this.SetWriting(session, true);
                try
                {
                    this.StreamOf(session).Write(data, 0, data.Length);
                }
                finally
                {
                    this.SetWriting(session, false);
                }
                return true;
            }
            catch (Exception ex)
            {
                if (ex is IOException || ex is ObjectDisposedException)
                {
                    this.CloseConnection(session, this.lostReason);
                    return false;
                }
                throw;
            }
            finally
            {
                Monitor.Exit(session);
            }
        }

        /// <summary>
        /// Closes the session once and reports why.
        /// </summary>
        protected void CloseConnection(TSession session, TReason reason)
        {
            lock (session)
            {
                if (this.IsClosed(session))
                {
                    return;
                }
                this.MarkClosed(session);
            }
            try
            {
                this.StreamOf(session).Close();
            }
            catch
            {
            }
            IPEndPoint endPoint = this.EndPointOf(session);
            lock (this.sessions)
            {
                TSession current;
                if (this.sessions.TryGetValue(endPoint, out current) && current == session)
                {
                    this.sessions.Remove(endPoint);
                }
            }
            CbGeneric<IPEndPoint, TReason> h = this.SomeOneDisconnected;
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
            List<TSession> all;
            lock (this.sessions)
            {
                all = new List<TSession>(this.sessions.Values);
            }
            foreach (TSession session in all)
            {
                this.CloseConnection(session, this.closedReason);
            }
            this.OnDisposed();
        }
    }
}
