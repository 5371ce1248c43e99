namespace ProxyClient
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using App.Network;
    using AsyncSocketServer;
    using BinaryStreams;
    using ClientTransport;
    using Connections;
    using Cryptography;
    using DataCodec;
    using BdsvAToanaUZ0LdKquM;
    using Org.Mentalis.Network.ProxySocket;
    using Packets.Core;
    using ProxyConfig;
    using QQRobot;
    using QQRobot.Packets;
    using Runtime.Sessions;

    internal abstract partial class SocketClientBase : IClientTransport, IDisposable
    {
        protected object clientSocket;

        protected object Owner;

        private EndPoint remoteEndPoint;

        private SocketConnection connection;

        public DateTime LastActivity;

        private bool connectCompleted;

        private bool connecting;

        private bool proxyConnectDone;

        private object tag;

        protected abstract void WriteBody(SeekableBinaryWriter writer);

        public abstract bool ShouldEncrypt();

        public SocketClientBase(ConnectionContext2 owner, EndPoint remoteEndPoint)
        {
            Owner = owner;
            this.remoteEndPoint = remoteEndPoint;
            connection = (SocketConnection)SocketConnection.Acquire(512);
            connection.ConnectionState = this;
            ((SocketAsyncEventArgs)connection.ReceiveArgs).Completed += OnIoCompleted;
        }

        public string Name
        {
            get
            {
                return (string)((ConnectionContext2)Owner).GetName();
            }
        }

        public void Send(CipherTransform packet, bool sendImmediately)
        {
            packet.SetProxySocket((ProxySocket)clientSocket);
            ((ConnectionContext2)Owner).ForwardPacket(packet);
            // Without immediate sending, the packet goes through the throttles and the ordered
            // send queue. Immediate sending writes synchronously and skips both.
            if (!sendImmediately)
            {
                HandleCommand((ProxySocket)clientSocket, packet);
            }
            else
            {
                SendMessage((ProxySocket)clientSocket, packet);
            }
        }

        public void Send(CipherTransform packet)
        {
            try
            {
                using (SeekableBinaryWriter writer = new SeekableBinaryWriter())
                {
                    SerializePacket(packet, writer);
                    ((Socket)clientSocket).Send((byte[])writer.ReadAllBytes(), 0, writer.Length, SocketFlags.None);
                    packet.SetLastActivity(DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                ((ConnectionContext2)Owner).ReportError(ex);
            }
        }

        public int SendBytes(byte[] buffer)
        {
            return ((Socket)clientSocket).Send(buffer);
        }

        public void Pause()
        {
        }

        public bool Connect()
        {
            // Waits in 500 ms steps while another Connect call is running.
            while (connecting)
            {
                Thread.Sleep(500);
            }
            connecting = true;
            // An already connected socket is reused, and no new connection is attempted.
            if (clientSocket != null && ((Socket)clientSocket).Connected)
            {
                connecting = false;
                return true;
            }
            int attempts = 0;
            ((ConnectionContext2)Owner).LogError(Resources3.StringTable.GetString(97256));
            while (true)
            {
                try
                {
                    clientSocket = CreateProxySocket();
                    // The timeout is 50 s for a direct connection and 60 s through a proxy. It is
                    // polled in 100 ms steps, which gives 500 or 600 polls.
                    int timeout = 50000;
                    SessionManager session = (SessionManager)((ConnectionContext2)Owner).Session;
                    if (((ProxySettings)session.GetResult()).ProxyKind != ProxyType.None)
                    {
                        timeout = 60000;
                    }
                    SocketAsyncEventArgs args = new SocketAsyncEventArgs();
                    connection.ClientSocket = (Socket)clientSocket;
                    args.UserToken = connection;
                    args.RemoteEndPoint = remoteEndPoint;
                    args.Completed += OnConnectCompleted;
                    connectCompleted = false;
                    if (!((Socket)clientSocket).ConnectAsync(args))
                    {
                        OnConnectCompleted(clientSocket, args);
                    }
                    for (; !connectCompleted && timeout > 0; timeout -= 100)
                    {
                        Thread.Sleep(100);
                    }
                    if (connectCompleted && ((Socket)clientSocket).Connected)
                    {
                        StartReceive();
                        return true;
                    }
                    // A timeout returns false immediately. Only exceptions are retried, for up to
                    // three attempts in total.
                    return false;
                }
                catch (Exception)
                {
                    attempts++;
                    if (attempts < 3)
                    {
                        continue;
                    }
                    return false;
                }
                finally
                {
                    connecting = false;
                }
            }
        }

        private void OnConnectCompleted(object sender, SocketAsyncEventArgs e)
        {
            // Completion is flagged whatever e.SocketError holds. Connect only learns that the
            // operation ended.
            e.Dispose();
            connectCompleted = true;
        }

        public bool Connect(string host, int port)
        {
            clientSocket = CreateProxySocket();
            connection.ClientSocket = (Socket)clientSocket;
            ((ProxySocket)clientSocket).Connect(host, port);
            OnConnected((ProxySocket)clientSocket);
            return true;
        }

        /// <summary>
        /// The timeout is in milliseconds and polled every 100 ms. If the callback has not run in
        /// time, the socket is closed and a SocketException with the Winsock timed-out code is
        /// thrown.
        /// </summary>
        public bool WaitForConnect(ProxySocket socket, int timeout)
        {
            proxyConnectDone = false;
            try
            {
                socket.BeginConnect(remoteEndPoint, new AsyncCallback(OnConnectCallback), null);
                int waited = 0;
                while (!proxyConnectDone && waited < timeout)
                {
                    Thread.Sleep(100);
                    waited += 100;
                }
                if (proxyConnectDone)
                {
                    return socket.Connected;
                }
                socket.Close();
                throw new SocketException(10060);
            }
            catch (Exception ex)
            {
                SessionManager session = (SessionManager)((ConnectionContext2)Owner).Session;
                ((FileLogger)session.GetGateway()).LogException(ex);
                throw ex;
            }
        }

        public void OnConnectCallback(IAsyncResult result)
        {
            try
            {
                // The flag is set first so WaitForConnect stops waiting even when this method
                // returns early.
                proxyConnectDone = true;
                if (clientSocket == null)
                {
                    return;
                }
                ProxySocket proxy = (ProxySocket)clientSocket;
                if (proxy.ToThrow == null)
                {
                    return;
                }
                if (proxy.GetSocksHandler() == null)
                {
                    return;
                }
                // An error is reported only when the proxy holds an exception and its SOCKS
                // handler has not reached SendDest.
                if (((SocksHandler)proxy.GetSocksHandler()).GetState() == State.SendDest)
                {
                    return;
                }
                ((ConnectionContext2)Owner).SetError((Exception)proxy.ToThrow);
            }
            catch (Exception ex)
            {
                SessionManager session = (SessionManager)((ConnectionContext2)Owner).Session;
                ((FileLogger)session.GetGateway()).LogException(ex);
            }
        }

        public void BeginConnect(AsyncCallback callback)
        {
            // Does nothing once a socket exists. A new connect needs Close first.
            if (clientSocket != null)
            {
                return;
            }
            try
            {
                clientSocket = CreateProxySocket();
                ((ProxySocket)clientSocket).BeginConnect(remoteEndPoint, callback, this);
                connection.ClientSocket = (Socket)clientSocket;
            }
            catch (Exception)
            {
                if (clientSocket != null)
                {
                    ((Socket)clientSocket).Close();
                }
                clientSocket = null;
                if (callback != null)
                {
                    // The callback is invoked with null so the caller still learns that the
                    // connect failed.
                    callback(null);
                }
            }
            finally
            {
                connecting = false;
            }
        }

        public void AddCompletedHandler(EventHandler<SocketAsyncEventArgs> completedHandler)
        {
            // Does nothing once a socket exists. This works like BeginConnect but reports through
            // a SocketAsyncEventArgs handler.
            if (clientSocket != null)
            {
                return;
            }
            try
            {
                clientSocket = CreateProxySocket();
                SocketAsyncEventArgs args = new SocketAsyncEventArgs();
                connection.ClientSocket = (Socket)clientSocket;
                args.UserToken = connection;
                args.RemoteEndPoint = remoteEndPoint;
                args.Completed += completedHandler;
                if (!((Socket)clientSocket).ConnectAsync(args))
                {
                    completedHandler(clientSocket, args);
                }
            }
            catch (Exception)
            {
                if (clientSocket != null)
                {
                    ((Socket)clientSocket).Close();
                }
                clientSocket = null;
            }
            finally
            {
                connecting = false;
            }
        }

        public object Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        public void Close()
        {
            // Locking the connection serializes Close calls on this client.
            lock (connection)
            {
                if (connection.ClientSocket != null)
                {
                    try
                    {
                        try
                        {
                            // Close errors are swallowed so the handlers are still detached and
                            // the references cleared.
                            connection.ClientSocket.Close();
                        }
                        catch (Exception)
                        {
                        }
                        ((SocketAsyncEventArgs)connection.AcceptArgs).Completed -= OnReceiveCompleted;
                        ((SocketAsyncEventArgs)connection.ReceiveArgs).Completed -= OnIoCompleted;
                        connection.ClientSocket = null;
                    }
                    catch (Exception ex)
                    {
                        SessionManager session = (SessionManager)((ConnectionContext2)Owner).Session;
                        ((FileLogger)session.GetGateway()).LogException(ex);
                    }
                    finally
                    {
                        // clientSocket is cleared even if detaching fails, so IsActive and the
                        // connect methods treat the client as disconnected.
                        clientSocket = null;
                    }
                }
            }
        }

        public ConnectionContext2 GetHeader()
        {
            return (ConnectionContext2)Owner;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Starts the receive loop. It does nothing until a connect has set
        /// connection.ClientSocket.
        /// </summary>
        public void StartReceive()
        {
            if (connection.ClientSocket == null)
            {
                return;
            }
            // AcceptArgs is the receive buffer for this client. ReceiveArgs is used for sending.
            SocketAsyncEventArgs receiveArgs = (SocketAsyncEventArgs)connection.AcceptArgs;
            // Removing the handler before adding it keeps exactly one subscription when
            // StartReceive is called more than once.
            receiveArgs.Completed -= OnReceiveCompleted;
            receiveArgs.Completed += OnReceiveCompleted;
            if (!connection.ClientSocket.ReceiveAsync(receiveArgs))
            {
                ProcessReceive(receiveArgs);
            }
        }

        internal void OnReceiveCompleted(object sender, SocketAsyncEventArgs e)
        {
            ProcessReceive(e);
        }

        private void ProcessReceive(SocketAsyncEventArgs e)
        {
            try
            {
                SocketConnection token = e.UserToken as SocketConnection;
                token.LastActivity = DateTime.Now;
                // If the socket is gone or disconnected, the loop stops here without re-arming the
                // receive.
                if (connection.ClientSocket == null || Owner == null || !connection.ClientSocket.Connected)
                {
                    return;
                }
                SocketAsyncEventArgs tokenArgs = (SocketAsyncEventArgs)token.AcceptArgs;
                // A zero-byte success reaches neither branch, so the receive loop ends without
                // re-arming and without disposing.
                if (tokenArgs.BytesTransferred > 0 && tokenArgs.SocketError == SocketError.Success)
                {
                    int offset = tokenArgs.Offset;
                    int received = tokenArgs.BytesTransferred;
                    LastActivity = DateTime.Now;
                    if (received > 0)
                    {
                        int total = received;
                        int pending = 0;
                        // Bytes left over from the previous receive go in front of the new data.
                        // For example, 3 carried bytes plus 100 received make a 103-byte buffer.
                        if (token.ScratchBuffer != null)
                        {
                            total += token.ScratchBuffer.Length;
                            pending = token.ScratchBuffer.Length;
                        }
                        byte[] buffer = new byte[total];
                        if (pending > 0)
                        {
                            Array.Copy(token.ScratchBuffer, 0, buffer, 0, pending);
                        }
                        Array.Copy(tokenArgs.Buffer, offset, buffer, pending, received);
                        if (token.ScratchBuffer != null)
                        {
                            Array.Clear(token.ScratchBuffer, 0, token.ScratchBuffer.Length);
                        }
                        token.ScratchBuffer = null;
                        int remaining = total;
                        int position = 0;
                        // At least two bytes are needed to read a length prefix. A single trailing
                        // byte is carried over to the next receive.
                        while (remaining >= 2)
                        {
                            // Each packet begins with a 2-byte big-endian length that counts the
                            // prefix itself. For example, 0x00 0x0A means a 10-byte packet: 2
                            // prefix bytes and 8 body bytes. A length below 2 would never move
                            // position forward, so the connection is disposed.
                            int packetLength = buffer[position] << 8 | buffer[position + 1];
                            if (packetLength < 2)
                            {
                                Dispose();
                                return;
                            }
                            // The packet is not complete yet, so parsing stops and its bytes are
                            // kept for the next receive.
                            if (packetLength > remaining)
                            {
                                break;
                            }
                            byte[] packet = new byte[packetLength];
                            Array.Copy(buffer, position, packet, 0, packetLength);
                            HandlePacket(packet, packet.Length);
                            position += packetLength;
                            remaining -= packetLength;
                        }
                        // The unparsed tail, either a partial packet or a lone prefix byte, is
                        // stored so the next receive can join onto it.
                        if (remaining > 0)
                        {
                            token.ScratchBuffer = new byte[remaining];
                            Array.Copy(buffer, position, token.ScratchBuffer, 0, remaining);
                        }
                    }
                    SocketAsyncEventArgs receiveArgs = (SocketAsyncEventArgs)connection.AcceptArgs;
                    // ReceiveAsync returns false when it finished synchronously and will not raise
                    // Completed, so the result is handled inline.
                    if (!connection.ClientSocket.ReceiveAsync(receiveArgs))
                    {
                        ProcessReceive(receiveArgs);
                    }
                }
                else if (tokenArgs.SocketError != SocketError.Success)
                {
                    Dispose();
                }
            }
            catch (Exception ex)
            {
                ((ConnectionContext2)Owner).ReportError(ex);
            }
        }

        internal void OnIoCompleted(object sender, SocketAsyncEventArgs e)
        {
            try
            {
                // MessageSize errors are ignored. The queue is not advanced and the connection
                // stays open. Any other error drops the in-flight record and disposes.
                if (e.SocketError == SocketError.Success)
                {
                    ProcessSendCompleted(e);
                }
                else if (e.SocketError != SocketError.MessageSize)
                {
                    if (connection.CompletedItems != null)
                    {
                        connection.CompletedItems.Clear();
                    }
                    Dispose();
                }
            }
            catch (Exception ex)
            {
                ((ConnectionContext2)Owner).ReportError(ex);
            }
        }

        protected virtual void OnConnected(ProxySocket socket)
        {
        }

        protected virtual void OnAsyncOperationEnd(IAsyncResult result)
        {
        }

        private void HandlePacket(byte[] data, int length)
        {
            using (SeekableBinaryWriter reader = new SeekableBinaryWriter(data, 0, length))
            {
                try
                {
                    ((ConnectionContext2)Owner).DispatchPacket(reader, ShouldEncrypt());
                }
                catch (Exception ex)
                {
                    // A packet that fails to process is answered with a RUNTIME_ERROR error
                    // packet, and the receive loop continues.
                    ConnectionContext2 context = (ConnectionContext2)Owner;
                    context.SendErrorPacket((PacketBase)context.CreateErrorPacket(ErrorPacketType.RUNTIME_ERROR, Name, ex));
                }
            }
        }

        protected virtual void HandleCommand(ProxySocket socket, CipherTransform packet)
        {
            try
            {
                ConnectionContext2 context = (ConnectionContext2)Owner;
                SessionManager session = (SessionManager)context.Session;
                switch (packet.GetCommand())
                {
                    // Keep-alives less than 10 s after the last one let through are dropped
                    // silently. For example, with sends at 0 s, 4 s and 11 s, the 4 s one is
                    // dropped. The timestamp only moves when a packet passes.
                    case QQCommand.Keep_Alive:
                        {
                            TimeSpan sinceKeepAlive = DateTime.Now - session.GetTimestamp();
                            if (sinceKeepAlive.TotalSeconds < 10.0)
                            {
                                return;
                            }
                            session.SetTimestamp(DateTime.Now);
                            break;
                        }
                    // Login verification is throttled the same way with a 5 s gap, measured from
                    // the last attempt that passed.
                    case QQCommand.LoginVerify:
                        {
                            TimeSpan sinceVerify = DateTime.Now - ((RoomJoiner)session.GetStore()).LastAttempt;
                            if (sinceVerify.TotalSeconds < 5.0)
                            {
                                return;
                            }
                            ((RoomJoiner)session.GetStore()).LastAttempt = DateTime.Now;
                            break;
                        }
                }
                ((FileLogger)session.GetGateway()).LogCommandDetails(packet);
                bool startSending = false;
                lock (connection.PendingItems)
                {
                    // The same packet instance is queued at most once.
                    if (!connection.PendingItems.Contains(packet))
                    {
                        connection.PendingItems.Add(packet);
                    }
                    // InUse marks a send chain in progress. Only the caller that finds it false starts
                    // sending. Later packets go out from the completion path.
                    if (!connection.InUse)
                    {
                        connection.InUse = true;
                        startSending = true;
                    }
                }
                if (startSending)
                {
                    SendNextPacket();
                }
            }
            catch (Exception ex)
            {
                ((ConnectionContext2)Owner).ReportError(ex);
                Dispose();
            }
        }

        /// <summary>
        /// Runs after each send. It logs every in-flight packet and, for those where IsComplete2 is
        /// true, sets the position to the current Unix milliseconds plus QQ_TIMEOUT_SEND before
        /// raising the packet event.
        /// </summary>
        private bool ProcessSendCompleted(SocketAsyncEventArgs e)
        {
            if (connection.CompletedItems != null)
            {
                try
                {
                    for (int i = 0; i < connection.CompletedItems.Count; i++)
                    {
                        CipherTransform packet = connection.CompletedItems[i];
                        if (packet == null)
                        {
                            continue;
                        }
                        ConnectionContext2 context = (ConnectionContext2)Owner;
                        ((FileLogger)((SessionManager)context.Session).GetGateway()).LogCommandFailure(packet);
                        packet.SetLastActivity(DateTime.Now);
                        if (packet.IsComplete2())
                        {
                            packet.SetPosition(BinaryHelpers.ToUnixMilliseconds(DateTime.Now) + QQGlobal.QQ_TIMEOUT_SEND);
                            context.RaisePacketError(packet, Name);
                        }
                    }
                }
                catch
                {
                }
                connection.CompletedItems.Clear();
            }
            lock (connection.PendingItems)
            {
                // More packets are queued, so the next one is sent without releasing InUse.
                if (connection.PendingItems.Count > 0)
                {
                    connection.InUse = true;
                }
                else
                {
                    connection.InUse = false;
                    return false;
                }
            }
            return SendNextPacket();
        }

        private bool SendNextPacket()
        {
            try
            {
                if (connection.ClientSocket == null)
                {
                    return false;
                }
                // CompletedItems holds only the packet currently in flight.
                connection.CompletedItems.Clear();
                CipherTransform packet = null;
                lock (connection.PendingItems)
                {
                    if (connection.PendingItems.Count > 0)
                    {
                        packet = connection.PendingItems[0];
                        connection.PendingItems.RemoveAt(0);
                    }
                    else
                    {
                        connection.InUse = false;
                        return false;
                    }
                }
                if (packet != null)
                {
                    connection.InUse = true;
                    connection.CreatedAt = DateTime.Now;
                    using (SeekableBinaryWriter writer = new SeekableBinaryWriter())
                    {
                        SerializePacket(packet, writer);
                        byte[] data = (byte[])writer.ReadAllBytes();
                        connection.CompletedItems.Add(packet);
                        SocketAsyncEventArgs sendArgs = (SocketAsyncEventArgs)connection.ReceiveArgs;
                        sendArgs.Completed -= OnIoCompleted;
                        sendArgs.Completed += OnIoCompleted;
                        sendArgs.SetBuffer(data, 0, data.Length);
                        // SendAsync returning false means the send finished synchronously and
                        // Completed will not fire. Completion is therefore processed here, which
                        // can recurse once per synchronous send.
                        if (connection.ClientSocket.SendAsync(sendArgs))
                        {
                            return true;
                        }
                        return ProcessSendCompleted(sendArgs);
                    }
                }
                // The queue is empty, so InUse is released and the next HandleCommand can start a
                // new send chain.
                connection.InUse = false;
            }
            catch
            {
                // Any failure releases InUse so later packets can restart sending.
                connection.InUse = false;
            }
            return false;
        }

        public void Start()
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        private void SerializePacket(CipherTransform packet, SeekableBinaryWriter writer)
        {
            if (writer == null)
            {
                writer = new SeekableBinaryWriter();
            }
            // The subclass's bytes are written before the packet's own bytes.
            WriteBody(writer);
            if (packet != null)
            {
                packet.ProcessContext(writer, ShouldEncrypt());
            }
        }

        protected virtual void EndSendMessage(IAsyncResult result)
        {
            SendState state = (SendState)result.AsyncState;
            try
            {
                CipherTransform packet = (CipherTransform)state.Message;
                ConnectionContext2 context = (ConnectionContext2)Owner;
                ((FileLogger)((SessionManager)context.Session).GetGateway()).LogCommandFailure(packet);
                packet.SetLastActivity(DateTime.Now);
                ((Socket)state.Socket).EndSend(result);
                if (packet.IsComplete2())
                {
                    packet.SetPosition(BinaryHelpers.ToUnixMilliseconds(DateTime.Now) + QQGlobal.QQ_TIMEOUT_SEND);
                    context.RaisePacketError(packet, Name);
                }
            }
            catch (Exception ex)
            {
                ((ConnectionContext2)Owner).ReportError(ex);
            }
        }

        protected virtual void SendMessage(ProxySocket socket, CipherTransform packet)
        {
            try
            {
                using (SeekableBinaryWriter writer = new SeekableBinaryWriter())
                {
                    SerializePacket(packet, writer);
                    socket.Send((byte[])writer.ReadAllBytes(), 0, writer.Length, SocketFlags.None);
                    packet.SetLastActivity(DateTime.Now);
                    if (packet.IsComplete2())
                    {
                        packet.SetPosition(BinaryHelpers.ToUnixMilliseconds(DateTime.Now) + QQGlobal.QQ_TIMEOUT_SEND);
                        ((ConnectionContext2)Owner).RaisePacketError(packet, Name);
                    }
                }
            }
            catch (Exception ex)
            {
                ((ConnectionContext2)Owner).ReportError(ex);
            }
        }

        public ProxySocket GetProxySocket()
        {
            return (ProxySocket)clientSocket;
        }

        public bool IsActive()
        {
            if (clientSocket == null)
            {
                return false;
            }
            return ((Socket)clientSocket).Connected;
        }

        private class SendState
        {
            public object Message;

            public object Socket;
        }
    }
}
