using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using NetworkClient;
using ESBasic;
using SOLTADEX.Communication;
using SOLTADEX.Communication.Basic;
using Sessions5;
using ChannelHost;
using ESBasic.Loggers;
using ESBasic.Helpers;
using Messaging14;
using SVF6cEkf0fpaGFJRLm4;
using ChannelModels;
using TdZt8FexoBF9h8IemTf;
using MvEMkjewo8IiAHdHnXL;
using Channels.Peers;
using Status;
using Socks5Proxy;
using Modes;

namespace SocketChannel
{
    /// <summary>
    /// 实现通讯的基类(基于TCP).
    /// </summary>
    internal abstract partial class BaseTcpChannel : IDisposable, IPeerChannel, Connection2, ConnectionSource
    {
        /// <summary>
        /// These helpers take object and cast inside. Passing the wrong type throws
        /// InvalidCastException at the cast.
        /// </summary>
        internal static void SetTriggerLogger(object trigger, object agileLogger)
        {
            ((ESBasic.Helpers.EventSafeTrigger)trigger).AgileLogger = (ESBasic.Loggers.IAgileLogger)agileLogger;
        }

        internal static object CombineDelegates(object first, object second)
        {
            return System.Delegate.Combine((System.Delegate)first, (System.Delegate)second);
        }

        internal static object RemoveDelegate(object source, object removed)
        {
            return System.Delegate.Remove((System.Delegate)source, (System.Delegate)removed);
        }

        internal static object GetAddressString(object endPoint)
        {
            return ((SOLTADEX.Communication.Basic.AgileIPEndPoint)endPoint).Address;
        }

        internal static int GetAddressPort(object endPoint)
        {
            return ((SOLTADEX.Communication.Basic.AgileIPEndPoint)endPoint).Port;
        }

        /// <summary>
        /// Sets the session's receive buffer size.
        /// </summary>
        internal static void SetStreamCapacity(object session, int size)
        {
            ((TcpSession)session).ReceiveBufferSize = size;
        }

        /// <summary>
        /// Sets the session's send buffer size, not a stream position.
        /// </summary>
        internal static void SetStreamPosition(object session, int size)
        {
            ((TcpSession)session).SendBufferSize = size;
        }

        internal static object OpenStreamReader(object session)
        {
            return ((TcpSession)session).OpenStream();
        }

        internal static void SetWriteTimeout(object target, int timeout)
        {
            ((System.IO.Stream)target).WriteTimeout = timeout;
        }

        /// <summary>
        /// Returns the session's local address, not a writer.
        /// </summary>
        internal static object OpenStreamWriter(object session)
        {
            return ((TcpSession)session).LocalAddress;
        }

        /// <summary>
        /// Returns the session's local port, not a length.
        /// </summary>
        internal static int GetStreamLength(object session)
        {
            return ((TcpSession)session).LocalPort;
        }

        internal static object GetIPEndPoint(object endPoint)
        {
            return ((SOLTADEX.Communication.Basic.AgileIPEndPoint)endPoint).EndPoint;
        }

        internal static void InvokeChannelOpened(object channel)
        {
            ((BaseTcpChannel)channel).OnChannelOpened();
        }

        /// <summary>
        /// Must be paired with ExitMonitor on the same object and thread, or the monitor stays
        /// held.
        /// </summary>
        internal static void EnterMonitor(object target)
        {
            System.Threading.Monitor.Enter(target);
        }

        internal static void DisposeStream(object session)
        {
            ((TcpSession)session).Dispose();
        }

        internal static void RaiseEvent(object trigger, object publisherName, object handler)
        {
            ((ESBasic.Helpers.EventSafeTrigger)trigger).Action((string)publisherName, (System.Delegate)handler);
        }

        internal static void SleepThread(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        internal static void ExitMonitor(object target)
        {
            System.Threading.Monitor.Exit(target);
        }

        internal static void CloseStream(object target)
        {
            ((System.IO.Stream)target).Close();
        }

        internal static void DisposeStreamObject(object target)
        {
            ((System.IO.Stream)target).Dispose();
        }

        internal static object ProcessMessage(object host, object packet)
        {
            return ((IChannelHost)host).Route((IPacket)packet);
        }

        internal static System.Type GetExceptionType(object exception)
        {
            return ((System.Exception)exception).GetType();
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        internal static void LogError(object agileLogger, object errorType, object message, object location, ESBasic.Loggers.ErrorLevel level)
        {
            ((ESBasic.Loggers.IAgileLogger)agileLogger).Log((string)errorType, (string)message, (string)location, level);
        }

        internal static void InvokeCallback(object callback)
        {
            ((ESBasic.CbGeneric)callback).Invoke();
        }

        internal static object BeginInvokeCallback(object callback, object asyncCallback, object state)
        {
            return ((ESBasic.CbGeneric)callback).BeginInvoke((System.AsyncCallback)asyncCallback, state);
        }

        /// <summary>
        /// Returns the packet body.
        /// </summary>
        internal static object GetMessageTimestamp(object packet)
        {
            return ((IPacket)packet).GetBody();
        }

        internal static object GetMessageHeader(object packet)
        {
            return ((IPacket)packet).Header;
        }

        internal static int GetHeaderMessageType(object message)
        {
            return ((Messaging14.IMessage)message).MessageType;
        }

        internal static object FormatString(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        internal static void WriteStream(object target, object buffer, int offset, int count)
        {
            ((System.IO.Stream)target).Write((byte[])buffer, offset, count);
        }

        internal static object BeginWriteStream(object target, object buffer, int offset, int count, object callback, object state)
        {
            return ((System.IO.Stream)target).BeginWrite((byte[])buffer, offset, count, (System.AsyncCallback)callback, state);
        }

        internal static void LogException(object agileLogger, object exception, object location, ESBasic.Loggers.ErrorLevel level)
        {
            ((ESBasic.Loggers.IAgileLogger)agileLogger).Log((System.Exception)exception, (string)location, level);
        }

        internal static object GetAsyncState(object asyncResult)
        {
            return ((System.IAsyncResult)asyncResult).AsyncState;
        }

        internal static void EndWriteStream(object target, object asyncResult)
        {
            ((System.IO.Stream)target).EndWrite((System.IAsyncResult)asyncResult);
        }

        /// <summary>
        /// Local time, not UTC.
        /// </summary>
        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }

        public abstract ClientKind GetSessionInfo();

        /// <summary>
        /// 只有TcpClient连接成功后才能触发该事件，然后开始开始数据通讯的准备。
        /// </summary>
        protected abstract void OnChannelOpened();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChannelState GetFrameFactory()
        {
            return default(ChannelState);
        }

        protected object connectionState;

        private object channelTag;

        #region 构建连接

        protected object stream;

        private object eventSafeTrigger;

        private System.DateTime lastActivityTime;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.DateTime GetLastActivityTime()
        {
            return this.lastActivityTime;
        }

        private int messageCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMessageCount()
        {
            return this.messageCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMessageCount(int value)
        {
            this.messageCount = value;
        }

        private int pendingSends;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetPendingSends()
        {
            return this.pendingSends;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPendingSends(int value)
        {
            this.pendingSends = value;
        }

        private int pendingReceives;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetPendingReceives()
        {
            return this.pendingReceives;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPendingReceives(int value)
        {
            this.pendingReceives = value;
        }

        private int bufferSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetBufferSize()
        {
            return this.bufferSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBufferSize(int value)
        {
            this.bufferSize = value;
        }
        #endregion

        private object connected;

        /// <summary>
        /// 检查当前TCPConnection是否处于连接状态.
        /// </summary>
        public bool Connected {
            // Unboxes the stored value. The field must hold a bool before this is read, because a
            // null field throws here.
            get
            {
                return (bool)this.connected;
            }
        }

        private object codec;

        /// <summary>
        /// 编码参数为该TcpClient保留的编码对象.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChannelCodec GetCodec()
        {
            return (ChannelCodec)this.codec;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCodec(ChannelCodec value)
        {
            this.codec = value;
        }

        private object remoteEndPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SOLTADEX.Communication.Basic.AgileIPEndPoint GetRemoteEndPoint()
        {
            return (SOLTADEX.Communication.Basic.AgileIPEndPoint)this.remoteEndPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRemoteEndPoint(SOLTADEX.Communication.Basic.AgileIPEndPoint value)
        {
            this.remoteEndPoint = value;
        }

        private int port;

        /// <summary>
        /// 对端端口号
        /// </summary>
        public int Port
        {
            get
            {
                return this.port;
            }
        }

        /// <summary>
        /// 对端端口号
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPort(int value)
        {
            this.port = value;
        }

        private int pendingAsyncWrites;
        private int pendingSyncWrites;
        // One write at a time on the stream, from whichever thread: a blocking write holds it while
        // it writes, a background write from BeginWrite until OnWriteCompleted.
        private System.Threading.SemaphoreSlim writeGate = new System.Threading.SemaphoreSlim(1, 1);

        //是否尚有未发送出去的msg
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBusy()
        {
            // Busy if either a blocking write or a background write is still in flight. The two
            // counters are kept separately by WriteSync and BeginSend.
            return (this.pendingSyncWrites > 0 || this.pendingAsyncWrites > 0);
        }

        protected object messageProcessor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IChannelHost GetMessageProcessor()
        {
            return (IChannelHost)this.messageProcessor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMessageProcessor(IChannelHost value)
        {
            this.messageProcessor = value;
        }

        /// <summary>
        /// 输出日志工具
        /// </summary>
        protected object logger;

        /// <summary>
        /// 输出日志工具
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ESBasic.Loggers.IAgileLogger GetLogger()
        {
            IAgileLogger result = (IAgileLogger)this.logger;
            return result;
        }

        public ESBasic.Loggers.IAgileLogger EsfLogger
        {
            set
            {
                // A null logger is ignored, so the current logger stays in place. A non-null one
                // is also handed to the event trigger, so both log to the same place.
                if (value == null)
                {
                    return;
                }

                this.logger = value;
                SetTriggerLogger(this.eventSafeTrigger, value);
            }
        }

        private bool autoReconnect;

        public bool AutoReconnect
        {
            get
            {
                return autoReconnect;
            }
            set
            {
                autoReconnect = value;
            }
        }

        private int sendTimeout;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSendTimeout()
        {
            return this.sendTimeout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSendTimeout(int value)
        {
            this.sendTimeout = value;
        }

        private object proxyClient;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Socks5Client GetSerializer()
        {
            return (Socks5Proxy.Socks5Client)this.proxyClient;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSerializer(Socks5Client value)
        {
            this.proxyClient = value;
        }

        private bool disposing;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsDisposing()
        {
            return this.disposing;
        }

        private object hostName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetHostName()
        {
            return (string)this.hostName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHostName(string value)
        {
            this.hostName = value;
            // Keeps hasHostName in step with the value: false for null, true otherwise. An empty
            // string still counts as set.
            this.hasHostName = value != null;
        }

        private bool hasHostName;

        private object rebuildCallback;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CbGeneric GetRebuildCallback()
        {
            return (CbGeneric)this.rebuildCallback;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRebuildCallback(CbGeneric value)
        {
            this.rebuildCallback = value;
        }

        private CbGeneric<IPacket> messageReceived;

        /// <summary>
        /// 收到远程主机的通讯数据时触发该事件 
        /// </summary>
        public event CbGeneric<IPacket> MessageReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free subscribe. The combined delegate is stored only if the field still
                // holds the value that was read. Otherwise the loop retries with the newer value,
                // so concurrent adds are never lost.
                var initialValue = this.messageReceived;
                var computedValue = default(CbGeneric<IPacket>);

                do
                {
                    computedValue = initialValue;
                    CbGeneric<IPacket> value2 = (CbGeneric<IPacket>)Delegate.Combine(computedValue, value);
                    initialValue = Interlocked.CompareExchange(ref this.messageReceived, value2, computedValue);
                }
                while (initialValue != computedValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                var initialValue = this.messageReceived;
                var computedValue = default(CbGeneric<IPacket>);

                do
                {
                    computedValue = initialValue;
                    // Removing a handler that is not subscribed leaves the list unchanged, so the
                    // exchange still succeeds and the loop ends.
                    CbGeneric<IPacket> value2 = (CbGeneric<IPacket>)Delegate.Remove(computedValue, value);
                    initialValue = Interlocked.CompareExchange(ref this.messageReceived, value2, computedValue);
                }
                while (initialValue != computedValue);
            }
        }

        private CbGeneric<IPEndPoint, IPacket> messageSent;

        /// <summary>
        /// 向远程主机发送数据成功后触发该事件 
        /// </summary>
        public event CbGeneric<System.Net.IPEndPoint, IPacket> MessageSent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                var initialValue = this.messageSent;
                var computedValue = default(CbGeneric<IPEndPoint, IPacket>);

                do
                {
                    computedValue = initialValue;
                    CbGeneric<IPEndPoint, IPacket> value2 = (CbGeneric<IPEndPoint, IPacket>)Delegate.Combine(computedValue, value);
                    initialValue = Interlocked.CompareExchange(ref this.messageSent, value2, computedValue);
                }
                while (initialValue != computedValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                var initialValue = this.messageSent;
                var computedValue = default(CbGeneric<IPEndPoint, IPacket>);

                do
                {
                    computedValue = initialValue;
                    CbGeneric<IPEndPoint, IPacket> value2 = (CbGeneric<IPEndPoint, IPacket>)Delegate.Remove(computedValue, value);
                    initialValue = Interlocked.CompareExchange(ref this.messageSent, value2, computedValue);
                }
                while (initialValue != computedValue);
            }
        }

        private CbGeneric<IPEndPoint, ConnectionState> invalidMessageReceived;

        /// <summary>
        /// 收到无效的无法解析的数据时触发该事件 
        /// </summary>
        public event CbGeneric<System.Net.IPEndPoint, Status.ConnectionState> InvalidMessageReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                var initialValue = this.invalidMessageReceived;
                var computedValue = default(CbGeneric<IPEndPoint, ConnectionState>);

                do
                {
                    computedValue = initialValue;
                    CbGeneric<IPEndPoint, ConnectionState> value2 = (CbGeneric<IPEndPoint, Status.ConnectionState>)Delegate.Combine(computedValue, value);
                    initialValue = Interlocked.CompareExchange(ref this.invalidMessageReceived, value2, computedValue);
                }
                while (initialValue != computedValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                var initialValue = this.invalidMessageReceived;
                var computedValue = default(CbGeneric<IPEndPoint, ConnectionState>);

                do
                {
                    computedValue = initialValue;
                    CbGeneric<IPEndPoint, ConnectionState> value2 = (CbGeneric<IPEndPoint, Status.ConnectionState>)Delegate.Remove(computedValue, value);
                    initialValue = Interlocked.CompareExchange(ref this.invalidMessageReceived, value2, computedValue);
                }
                while (initialValue != computedValue);
            }
        }


        /// <summary>
        /// 如果该连接已经关闭，设置AutoReconnect为True后重建连接失败时触发该事件。
        /// </summary>
        public event CbGeneric ConnectionRebuildFailure;

        private object contextObject;
        private object syncObject;
        private object receiveState;
        private object sendState;
        private CbGeneric<ConnectionSource> closedHandler;
        private object connectState;
        private object timerState;
        private object bufferState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddClosedHandler(CbGeneric<MvEMkjewo8IiAHdHnXL.ConnectionSource> handler)
        {
            // Uses the same compare-and-swap loop as the event accessors, so handlers can be added
            // from any thread without a lock.
            var initialValue = this.closedHandler;
            var computedValue = default(CbGeneric<ConnectionSource>);

            do
            {
                computedValue = initialValue;
                CbGeneric<MvEMkjewo8IiAHdHnXL.ConnectionSource> value2 = (CbGeneric<ConnectionSource>)Delegate.Combine(computedValue, handler);
                initialValue = Interlocked.CompareExchange(ref this.closedHandler, value2, computedValue);
            }
            while (initialValue != computedValue);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveClosedHandler(CbGeneric<MvEMkjewo8IiAHdHnXL.ConnectionSource> handler)
        {
            var initialValue = this.closedHandler;
            var computedValue = default(CbGeneric<ConnectionSource>);

            do
            {
                computedValue = initialValue;
                CbGeneric<MvEMkjewo8IiAHdHnXL.ConnectionSource> value2 = (CbGeneric<ConnectionSource>)Delegate.Remove(computedValue, handler);
                initialValue = Interlocked.CompareExchange(ref this.closedHandler, value2, computedValue);
            }
            while (initialValue != computedValue);
        }

        /// <summary>
        /// 关闭连接.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseConnection()
        {
            // Closes and disposes the stream but leaves the field set and the disposing flag
            // clear, so a later Dispose still runs its full teardown.
            if (this.stream == null)
            {
                return;
            }

            CloseStream(this.stream);

            DisposeStreamObject(this.stream);
        }

        /// <summary>
        /// 触发收到消息的事件
        /// </summary>
        /// <param name="packet"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaiseMessageReceived(IPacket packet)
        {
            IPacket response = default(IPacket);

            // The event is raised before the host routes the packet, so listeners see every
            // packet, including those whose routing fails.
            try
            {
                ((ESBasic.Helpers.EventSafeTrigger)this.eventSafeTrigger).Action<IPacket>(Resources3.StringTable.GetString(194488), this.messageReceived, packet);

                // A null result from the host means there is no reply. A non-null reply is sent
                // back on this channel, waiting until it is written and continuing if the channel
                // is busy.
                response = (IPacket)ProcessMessage(this.messageProcessor, packet);

                if (response != null)
                {
                    this.SendPacket(response, true, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy.Continue);
                }
            }
            catch (Exception ex)
            {
                LogError(this.logger, GetExceptionType(ex).ToString(), GetExceptionMessage(ex), Resources3.StringTable.GetString(195022), ESBasic.Loggers.ErrorLevel.High);
            }
        }

        /// <summary>
        /// 关闭连接并释放连接所用的资源
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Only the first call runs the teardown. The flag is set before anything is closed, so
            // a re-entrant call made during teardown returns at once.
            if (this.disposing)
            {
                return;
            }

            this.disposing = true;

            // Reconnection is turned off before the stream is closed, so nothing reading
            // AutoReconnect during teardown sees it still enabled.
            this.autoReconnect = false;

            if (this.stream != null)
            {
                CloseStream(this.stream);

                DisposeStreamObject(this.stream);

                this.stream = null;
            }

            // By this point the stream field has already been cleared, so HandleDisconnect always
            // receives null here, with false as its flag. The write paths pass the stream they
            // used and true.
            HandleDisconnect((System.Net.Sockets.NetworkStream)this.stream, false);

            // The closed handlers run last, after the stream is released. They receive this
            // channel as the ConnectionSource.
            if (this.closedHandler != null)
            {
                this.closedHandler(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScheduleDispose()
        {
            // The delegate is started with BeginInvoke, which runs Dispose on a thread-pool thread
            // on .NET Framework and returns without waiting for it.
            CbGeneric del = new CbGeneric(this.Dispose);
            BeginInvokeCallback(del, null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendPacket(IPacket packet, bool waitUntilSent, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action)
        {
            this.SendPacketCore(packet, waitUntilSent, action);
        }
        
        /// <summary>
        /// 此方法应该有序执行（否则会造成同时发送两个打乱的包，目标会接收到赃包）
        /// </summary>
        /// <returns>是否发送成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WriteSync(byte[] buffer, IPacket packet)
        {
            bool sent = false;
            System.Net.Sockets.NetworkStream networkStream = (System.Net.Sockets.NetworkStream)this.stream;

            try
            {
                // The counter is raised before the write starts, so IsBusy reports true for the
                // whole blocking write, including one that later fails.
                System.Threading.Interlocked.Increment(ref this.pendingSyncWrites);

                this.writeGate.Wait();
                WriteStream(networkStream, buffer, 0, buffer.Length);
                this.writeGate.Release();

                sent = true;
            }
            catch (Exception ex)
            {
                // Only the write throws here, so the gate is still held.
                this.writeGate.Release();
                // Only I/O and disposed-stream failures are treated as a lost connection. Any
                // other exception is dropped without logging, and the method returns false.
                if (ex is System.IO.IOException || ex is System.ObjectDisposedException)
                {
                    HandleDisconnect(networkStream, true);
                }
            }
            finally
            {
                // The decrement runs on every path, so each increment above is matched exactly
                // once. The clamp keeps the counter from staying below zero.
                System.Threading.Interlocked.Decrement(ref this.pendingSyncWrites);

                if (this.pendingSyncWrites < 0)
                {
                    this.pendingSyncWrites = 0;
                }
            }

            // MessageSent is raised only after the counter has been released, and only for a write
            // that completed without throwing.
            if (!sent)
            {
                return false;
            }

            ((ESBasic.Helpers.EventSafeTrigger)this.eventSafeTrigger).Action<IPEndPoint, IPacket>(Resources3.StringTable.GetString(193618), this.messageSent, (IPEndPoint)GetIPEndPoint(this.remoteEndPoint), packet);

            return true;
        }
        
        /// <summary>
        /// 此方法应该有序执行（否则会造成同时发送两个打乱的包，目标会接收到赃包）
        /// </summary>
        /// <returns>是否发送成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool BeginSend(byte[] buffer, IPacket packet)
        {
            NetworkStream networkStream = (System.Net.Sockets.NetworkStream)this.stream;

            try
            {
                // The counter is raised and the write gate taken before BeginWrite. If BeginWrite
                // succeeds, OnWriteCompleted lowers and releases them again. If BeginWrite throws,
                // the callback never runs, so the catch below does it instead.
                System.Threading.Interlocked.Increment(ref pendingAsyncWrites);
                this.writeGate.Wait();

                BeginWriteStream(networkStream,
                    buffer,
                    0,
                    buffer.Length,
                    new AsyncCallback(OnWriteCompleted),
                    new Parameter<System.Net.Sockets.NetworkStream, IPacket>(networkStream, packet));

                // True only means the write was queued. Delivery is reported later through
                // MessageSent in OnWriteCompleted.
                return true;
            }
            catch (Exception ex)
            {
                this.writeGate.Release();
                System.Threading.Interlocked.Decrement(ref pendingAsyncWrites);

                if (ex is System.IO.IOException || ex is System.ObjectDisposedException)
                {
                    HandleDisconnect(networkStream, true);
                }
                else
                {
                    LogException(this.logger, ex, Resources3.StringTable.GetString(195362), ESBasic.Loggers.ErrorLevel.Standard);
                }

                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWriteCompleted(IAsyncResult asyncResult)
        {
            ESBasic.Parameter<System.Net.Sockets.NetworkStream, IPacket> args = (ESBasic.Parameter<System.Net.Sockets.NetworkStream, IPacket>)GetAsyncState(asyncResult);
            // The background write has ended, so the next write may start.
            this.writeGate.Release();

            try
            {
                // EndWrite rethrows any failure from the background write. If it throws,
                // MessageSent is skipped for this packet.
                EndWriteStream(args.Arg1, asyncResult);

                ((ESBasic.Helpers.EventSafeTrigger)this.eventSafeTrigger).Action<System.Net.IPEndPoint, IPacket>(Resources3.StringTable.GetString(193618), this.messageSent, (IPEndPoint)GetIPEndPoint(this.remoteEndPoint), args.Arg2);
            }
            catch (Exception ex)
            {
                if (ex is System.IO.IOException || ex is System.ObjectDisposedException)
                {
                    HandleDisconnect(args.Arg1, true);
                }
            }
            finally
            {
                // This is the one decrement for a BeginWrite that was accepted. It runs whether or
                // not EndWrite threw.
                System.Threading.Interlocked.Decrement(ref this.pendingAsyncWrites);

                if (this.pendingAsyncWrites < 0)
                {
                    this.pendingAsyncWrites = 0;
                }
            }
        }

        /// <summary>
        /// 触发InvalidMessageReceived事件
        /// </summary>
        /// <param name="endPoint">远程通讯实体EndPoint</param>
        /// <param name="state">收到的错误的数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaiseInvalidMessage(IPEndPoint endPoint, Status.ConnectionState state)
        {
            ((ESBasic.Helpers.EventSafeTrigger)this.eventSafeTrigger).Action<System.Net.IPEndPoint, ConnectionState>(Resources3.StringTable.GetString(194558), this.invalidMessageReceived, endPoint, state);
        }
    }
}
