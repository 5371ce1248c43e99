namespace SocketSessions
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using ESBasic.Loggers;
    using ESFramework.Core;
    using ESFramework.Server;
    using jUBfQg5CPgKw2mmws1h;
    using jWHKAXjAxZvRtEph3G9;
    using NBEA0BjvPc38JjRTvkK;
    using ClientChannel;
    using ByteStreaming;
    using Networking.Sessions;
    using Licensing2;
    using Dispatch;
    using PacketContract;
    using SocketReceiving;

    /// <summary>
    /// 消息头 + 消息体（适合走TCP）。
    /// </summary>
    class ConnectionSession : SessionBase
    {
        object clientContext;

        public ConnectionSession()
        {
            InitializeCore();
        }

        static ConnectionSession()
        {
            InitializeCore();
            InitializeRuntime();
        }

        public override ChannelHandle GetDefaultResult()
        {
            return default(ChannelHandle);
        }

        /// <summary>
        /// The context must implement IContractSerializer, because header size, expected flag, size
        /// limit and header parsing all cast it to that type. It must be set before any connection
        /// is received.
        /// </summary>
        public override void SetClientContext(ClientContext a)
        {
            IContractSerializer contractSerializer = a as IContractSerializer;
            if (contractSerializer == null)
            {
                throw new ArgumentException(Resources3.StringTable.GetString(191362));
            }
            this.clientContext = contractSerializer;
        }

        public override ClientContext GetClientContext()
        {
            return (ClientContext)this.clientContext;
        }

        internal override IClientSession CreateReceiveState(NetworkStream a, IPEndPoint b)
        {
            // The buffer is sized to exactly one header, so each BeginRead into it asks for at
            // most a header's worth of bytes.
            IClientSession session = new AsyncReceiveState(a, b, GetReceiveSize(this.clientContext), this.messageCallback);
            return session;
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        public override void Initialize()
        {
            string text = null;
            // The licence message is fetched only when w7xlsbdK3aa is set. A non-null message
            // aborts startup before base.Initialize runs.
            if (this.w7xlsbdK3aa)
            {
                text = (string)RentBuffer(GetBufferPool());
            }
            if (text != null)
            {
                throw new Exception((string)FormatString(Resources3.StringTable.GetString(191460), text));
            }
            base.Initialize();
        }

        internal override void BeginReceive(IClientSession a)
        {
            try
            {
                AsyncReceiveState receiveState = (AsyncReceiveState)a;
                BeginReadStream(GetSocketStream(a), GetReceiveBuffer(receiveState), 0, GetReceiveSize(this.clientContext), new AsyncCallback(this.OnReceiveCompleted), a);
            }
            catch (Exception ex)
            {
                // Stream failures and disposal are reported as a dropped connection. Any other
                // exception is only logged, and no read is started for this session.
                if (ex is IOException || ex is ObjectDisposedException)
                {
                    CloseSession(a, DisconnectedType.NetworkInterrupted);
                    return;
                }
                LogException(listenerLogger, ex, Resources3.StringTable.GetString(211912), ErrorLevel.High);
            }
        }

        #region 接收字节流
        /// <summary>
        /// 从网络上接收字节流转换为消息
        /// </summary>
        /// <param name="a"></param>
        private ReceivedMessage ReceiveMessage(IAsyncResult a)
        {
            AsyncReceiveState receiveState = (AsyncReceiveState)GetAsyncState(a);
            int readCount = EndReadStream(GetOperationSocket(receiveState), a);
            // Zero bytes from EndRead means the remote side closed the stream.
            if (readCount == 0)
            {
                CloseSession(receiveState, DisconnectedType.NetworkInterrupted);
                return null;
            }

            int headerSize = GetReceiveSize(this.clientContext);
            // The first read may return only part of the header, so this blocks for the rest at
            // the same offset. With a 12-byte header and a first read of 5, it reads 7 more at
            // offset 5.
            ReceiveInto(GetOperationSocket(receiveState), GetReceiveBuffer(receiveState), readCount, headerSize - readCount);
            IByteStreamable header = (IByteStreamable)ReadBytes(this.clientContext, GetReceiveBuffer(receiveState), 0);

            // The header and body together must fit within GetMaxMessageSize(). With a 12-byte header and
            // a limit of 1024, a body of up to 1012 bytes passes.
            bool valid = header != null
                && GetHeaderFlag(header) == GetExpectedFlag(this.clientContext)
                && headerSize + GetBodyLength(header) <= GetMaxMessageSize();
            if (!valid)
            {
                // A null header means the bytes could not be parsed. A matching flag means only
                // the size check failed. Otherwise the flag itself was wrong.
                MessageInvalidType invalidType = MessageInvalidType.InvalidHeader;
                if (header != null)
                {
                    invalidType = GetHeaderFlag(header) == GetExpectedFlag(this.clientContext)
                        ? MessageInvalidType.MessageSizeOverflow
                        : MessageInvalidType.InvalidToken;
                }
                CloseSession(receiveState, DisconnectedType.InvalidMessage);
                LogMessage(listenerLogger, Resources3.StringTable.GetString(191762), FormatMessage(Resources3.StringTable.GetString(191790), GetRemoteEndPoint(receiveState), invalidType), Resources3.StringTable.GetString(212046), ErrorLevel.Standard);
                OnInvalidMessage((IPEndPoint)GetRemoteEndPoint(receiveState), invalidType);
                return null;
            }

            byte[] body = null;
            // A zero or negative body length leaves body null.
            if (GetBodyLength(header) > 0)
            {
                // The sum above is unchecked int arithmetic, so a huge length can wrap negative
                // and pass that check. For example, 12 plus int.MaxValue wraps to a negative
                // value, and this comparison catches it.
                if (GetBodyLength(header) > GetMaxMessageSize())
                {
                    string text = (string)FormatMessage(Resources3.StringTable.GetString(212176), GetBodyLength(header), GetRemoteEndPoint(receiveState));
                    LogMessage(listenerLogger, Resources3.StringTable.GetString(212324), text, Resources3.StringTable.GetString(212366), ErrorLevel.Standard);
                    CloseSession(receiveState, DisconnectedType.InvalidMessage);
                    return null;
                }
                // Blocks on the stream until the whole body has arrived.
                body = (byte[])ReceiveBytes(GetOperationSocket(receiveState), GetBodyLength(header));
            }

            return new ReceivedMessage(header, body, 0, (IPEndPoint)GetRemoteEndPoint(receiveState));
        }
        #endregion

        #region IAsyncResult CallBack
        /// <summary>
        /// 接受数据。
        /// </summary>
        /// <param name="a"></param>
        protected override void OnReceiveCompleted(IAsyncResult a)
        {
            AsyncReceiveState receiveState = (AsyncReceiveState)GetAsyncState(a);
            if (IsLinkDead(receiveState))
            {
                return;
            }
            try
            {
                ReceivedMessage message = ReceiveMessage(a);
                if (message == null)
                {
                    return;
                }
                if (UsesReceiveQueue())
                {
                    // WaitWhileFull holds this callback while the queue is full, so no new read
                    // starts until there is room.
                    ClearSendQueue(GetDispatcher(receiveState));
                    // The message is enqueued before the next read starts, so a later message of
                    // this connection cannot be enqueued ahead of it.
                    ((QueuedDispatcher<IPacketContract>)GetDispatcher(receiveState)).Enqueue(message);
                    if (!(stopped || IsLinkDead(receiveState)))
                    {
                        BeginReadStream(GetOperationSocket(receiveState), GetReceiveBuffer(receiveState), 0, GetReceiveSize(this.clientContext), new AsyncCallback(this.OnReceiveCompleted), receiveState);
                    }
                }
                else
                {
                    // The message is handled inline. The next read is started only after
                    // HandleMessage returns.
                    HandleMessage(receiveState, message);
                    if (!(stopped || IsLinkDead(receiveState)))
                    {
                        BeginReadStream(GetOperationSocket(receiveState), GetReceiveBuffer(receiveState), 0, GetReceiveSize(this.clientContext), new AsyncCallback(this.OnReceiveCompleted), receiveState);
                    }
                }
            }
            catch (Exception ex)
            {
                // Same rule as in BeginReceive: stream errors end the session, and other
                // exceptions are only logged.
                if (ex is IOException || ex is ObjectDisposedException)
                {
                    CloseSession(receiveState, DisconnectedType.NetworkInterrupted);
                    return;
                }
                LogException(listenerLogger, ex, Resources3.StringTable.GetString(212482), ErrorLevel.High);
            }
        }
        #endregion

        internal static int GetReceiveSize(object a)
        {
            // The header size, which is also the byte count of every header read.
            return ((IContractSerializer)a).GetHeaderLength();
        }

        internal static object GetBufferPool()
        {
            return LicenseChecker.GetInstance();
        }

        internal static object RentBuffer(object a)
        {
            return ((LicenseChecker)a).GetValidationMessage();
        }

        internal static object FormatString(object a, object b)
        {
            return string.Format((string)a, b);
        }

        internal static object GetSocketStream(object a)
        {
            return ((IClientSession)a).GetStream();
        }

        internal static object GetReceiveBuffer(object a)
        {
            return ((AsyncReceiveState)a).GetBuffer();
        }

        internal static object BeginReadStream(object a, object buffer, int offset, int count, object callback, object state)
        {
            return ((System.IO.Stream)a).BeginRead((byte[])buffer, offset, count, (AsyncCallback)callback, state);
        }

        internal static void LogException(object a, object b, object c, ErrorLevel e)
        {
            ((IAgileLogger)a).Log((Exception)b, (string)c, e);
        }

        internal static object GetAsyncState(object a)
        {
            return ((IAsyncResult)a).AsyncState;
        }

        internal static object GetOperationSocket(object a)
        {
            return ((ClientSession3)a).GetStream();
        }

        internal static int EndReadStream(object a, object b)
        {
            // Blocks until the BeginRead started with this result completes, and returns the bytes
            // read. A return of 0 means end of stream.
            return ((System.IO.Stream)a).EndRead((IAsyncResult)b);
        }

        internal static void ReceiveInto(object a, object b, int offset, int size)
        {
            ESFramework.NetworkHelper.ReceiveData((NetworkStream)a, (byte[])b, offset, size);
        }

        internal static object ReadBytes(object a, object b, int c)
        {
            return ((IContractSerializer)a).ParseHeader((byte[])b, c);
        }

        internal static byte GetHeaderFlag(object a)
        {
            return ((IByteStreamable)a).GetKind();
        }

        internal static byte GetExpectedFlag(object a)
        {
            return ((IContractSerializer)a).GetMessageKind();
        }

        internal static int GetBodyLength(object a)
        {
            return ((IByteStreamable)a).GetOffset();
        }

        internal static object GetRemoteEndPoint(object a)
        {
            return ((ClientSession3)a).GetEndPoint();
        }

        internal static object FormatMessage(object a, object b, object c)
        {
            return string.Format((string)a, b, c);
        }

        internal static void LogMessage(object a, object b, object c, object e, ErrorLevel g)
        {
            ((IAgileLogger)a).Log((string)b, (string)c, (string)e, g);
        }

        internal static object ReceiveBytes(object a, int size)
        {
            return ESFramework.NetworkHelper.ReceiveData((NetworkStream)a, size);
        }

        internal static bool IsLinkDead(object a)
        {
            return ((ClientSession3)a).IsDead();
        }

        internal static object GetDispatcher(object a)
        {
            return ((ClientSession3)a).GetPendingQueue();
        }

        internal static void ClearSendQueue(object a)
        {
            ((QueuedDispatcher<IPacketContract>)a).WaitWhileFull();
        }

        internal static void InitializeCore()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        internal static void InitializeRuntime()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
