// The lost part of BaseTcpChannel, written from the members and helpers of the other part: the
// constructor, connecting (Initialize), sending, dropping the link and rebuilding it, and the
// engine contracts (ConnectionSource, Connection2) mapped onto the channel's own members.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.Loggers;
using NetworkClient;
using ChannelHost;
using ChannelModels;
using MvEMkjewo8IiAHdHnXL;
using Modes;
using Sessions5;
using Socks5Proxy;
using SOLTADEX.Communication.Basic;

namespace SocketChannel
{
    internal abstract partial class BaseTcpChannel
    {
        private object rebuildLock = new object();

        protected BaseTcpChannel()
        {
            this.logger = new EmptyAgileLogger();
            this.eventSafeTrigger = new EventSafeTrigger((IAgileLogger)this.logger, GetType().ToString());
            this.connected = false;
            this.lastActivityTime = GetNow();
        }

        public event CbGeneric ConnectionInterrupted;

        public event CbGeneric ConnectionRebuildStart;

        /// <summary>Raised after a dropped link has been connected again; kept in rebuildCallback.</summary>
        public event CbGeneric ConnectionRebuildSucceed
        {
            add { this.rebuildCallback = CombineDelegates(this.rebuildCallback, value); }
            remove { this.rebuildCallback = RemoveDelegate(this.rebuildCallback, value); }
        }

        public void AddRebuildSucceededHandler(CbGeneric handler)
        {
            this.ConnectionRebuildSucceed += handler;
        }

        /// <summary>
        /// Connects to the remote end point, binding to the local address and port when they are
        /// set, then lets the subclass start its receive loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            TcpSession session = new TcpSession((string)GetAddressString(this.remoteEndPoint), GetAddressPort(this.remoteEndPoint), this.port, this.hasHostName ? (string)this.hostName : null);
            if (this.pendingReceives > 0)
            {
                SetStreamCapacity(session, this.pendingReceives);
            }
            if (this.pendingSends > 0)
            {
                SetStreamPosition(session, this.pendingSends);
            }
            try
            {
                this.stream = OpenStreamReader(session);
            }
            catch
            {
                DisposeStream(session);
                throw;
            }
            if (this.sendTimeout > 0)
            {
                SetWriteTimeout(this.stream, this.sendTimeout);
            }
            this.hostName = OpenStreamWriter(session);
            this.hasHostName = true;
            this.port = GetStreamLength(session);
            this.connectionState = session;
            this.connected = true;
            this.lastActivityTime = GetNow();
            InvokeChannelOpened(this);
        }

        public void Shutdown()
        {
            this.Dispose();
        }

        private void SendPacketCore(IPacket packet, bool waitUntilSent, ActionTypeOnChannelIsBusy action)
        {
            if (packet == null || this.stream == null || !this.Connected)
            {
                return;
            }
            if (action == ActionTypeOnChannelIsBusy.Discard && this.IsBusy())
            {
                return;
            }
            byte[] buffer = (byte[])GetMessageTimestamp(packet);
            if (this.bufferSize > 0 && buffer.Length > this.bufferSize)
            {
                throw new Exception((string)FormatString("Message of type {0} is longer than the channel allows.", GetHeaderMessageType(GetMessageHeader(packet))));
            }
            this.lastActivityTime = GetNow();
            if (waitUntilSent)
            {
                this.WriteSync(buffer, packet);
            }
            else
            {
                this.BeginSend(buffer, packet);
            }
        }

        /// <summary>
        /// Marks the link as down. Only a failure of the current stream (lost == true) raises
        /// ConnectionInterrupted and, with AutoReconnect on, starts rebuilding the link.
        /// </summary>
        protected void HandleDisconnect(NetworkStream failed, bool lost)
        {
            EnterMonitor(this.rebuildLock);
            try
            {
                if (lost && (failed == null || !object.ReferenceEquals(failed, this.stream)))
                {
                    return;
                }
                bool wasConnected = this.connected != null && (bool)this.connected;
                this.connected = false;
                if (!lost)
                {
                    return;
                }
                // The field keeps the closed stream: CloseConnection and Dispose release it.
                if (this.stream != null)
                {
                    CloseStream(this.stream);
                }
                if (!wasConnected)
                {
                    return;
                }
            }
            finally
            {
                ExitMonitor(this.rebuildLock);
            }
            RaiseEvent(this.eventSafeTrigger, "ConnectionInterrupted", this.ConnectionInterrupted);
            if (this.autoReconnect && !this.disposing)
            {
                CbGeneric rebuild = new CbGeneric(this.RebuildConnection);
                BeginInvokeCallback(rebuild, null, null);
            }
        }

        /// <summary>Tries to connect again every few seconds until it works or reconnection is switched off.</summary>
        private void RebuildConnection()
        {
            RaiseEvent(this.eventSafeTrigger, "ConnectionRebuildStart", this.ConnectionRebuildStart);
            while (this.autoReconnect && !this.disposing)
            {
                try
                {
                    this.Initialize();
                    if (this.rebuildCallback != null)
                    {
                        RaiseEvent(this.eventSafeTrigger, "ConnectionRebuildSucceed", this.rebuildCallback);
                    }
                    return;
                }
                catch (Exception ex)
                {
                    LogException(this.logger, ex, GetType().ToString() + ".RebuildConnection", ErrorLevel.Standard);
                }
                SleepThread(3000);
            }
            RaiseEvent(this.eventSafeTrigger, "ConnectionRebuildFailure", this.ConnectionRebuildFailure);
        }

        #region ConnectionSource, mapped onto the channel's own members

        ClientKind ConnectionSource.GetMode() { return this.GetSessionInfo(); }

        void ConnectionSource.SetPort(int value) { this.SetPort(value); }

        void ConnectionSource.SetBindingAddress(string value) { this.SetHostName(value); }

        IAgileLogger ConnectionSource.GetLogger() { return this.GetLogger(); }

        int ConnectionSource.GetReceiveBufferSize() { return this.GetPendingReceives(); }

        void ConnectionSource.SetReceiveBufferSize(int value) { this.SetPendingReceives(value); }

        int ConnectionSource.GetSendBufferSize() { return this.GetPendingSends(); }

        void ConnectionSource.SetSendBufferSize(int value) { this.SetPendingSends(value); }

        int ConnectionSource.GetMaxMessageLength() { return this.GetBufferSize(); }

        void ConnectionSource.AssignMaxMessageLength(int value) { this.SetBufferSize(value); }

        IChannelHost ConnectionSource.GetChannelHost() { return this.GetMessageProcessor(); }

        void ConnectionSource.imethod_16(IChannelHost value) { this.SetMessageProcessor(value); }

        ChannelCodec ConnectionSource.GetCodec() { return this.GetCodec(); }

        void ConnectionSource.AssignCodec(ChannelCodec value) { this.SetCodec(value); }

        void ConnectionSource.SetChannelHost(IChannelHost value) { this.SetMessageProcessor(value); }

        void ConnectionSource.SetMaxMessageLength(int value) { this.SetBufferSize(value); }

        void ConnectionSource.AddDisposedHandler(CbGeneric<ConnectionSource> handler) { this.AddClosedHandler(handler); }

        #endregion

        void TdZt8FexoBF9h8IemTf.Connection2.SetProxy(Socks5Client proxy) { this.SetSerializer(proxy); }
    }
}
