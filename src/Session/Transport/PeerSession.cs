using System;
using System.Net;
using System.Threading;
using ESBasic;
using ESBasic.ObjectManagement;
using Queueing;
using Sessions;
using ReliableTransport;
using Recording.Streams;
using Records;
using Headers;
using Protocol.Frames;
using Codec.Faults;
using StaticTables;
using i3Yb4HVTrlCmqUiZ9pk;
using kxkwKNPyariEbNLd7Gf;
using JwdT4IPJXxXPlwPuNrN;

namespace Session.Transport
{
    internal partial class PeerSession
    {
        #region Event & Delegate
        public event CbGeneric<IPEndPoint, ConnectionState> StateChanged;
        public event CbGeneric<IPEndPoint, SessionEventKind> EventRaised;
        public event CbGeneric<IPEndPoint, byte[]> DataReceived;
        #endregion

        #region 变量
        private ushort protocolOverhead;
        private ushort maxMtu;
        private bool mtuProbeEnabled;
        private int sendBufferBytes;
        private ushort mtu;
        private int fragmentSize;
        private object sendLock;
        private byte priority;
        private ReliableSender sender;
        private ulong sendSequence;
        private CircleQueue<byte[]> pendingReceived;
        private SegmentWriter segmentWriter;
        private RecordEntry ackRecord;
        private MessageHeader lastHeader;
        private int resendCount;
        private DateTime lastActiveTime;
        private int timeoutSeconds;
        private int maxFragments;
        private bool isStopped;
        private ulong tickCount;
        private ulong receiveCounter;
        private ulong discardCounter;
        private QueueProcessor<byte[]> deliveryQueue;
        private bool isSecured;
        private DateTime createdTime;
        private IPEndPoint remoteEndPoint;
        private CircleQueue<byte[]> sendQueue;
        private bool isDelivering;
        private object deliverLock;
        #endregion

        #region 属性
        public bool IsSecured
        {
            get { return isSecured; }
        }

        public DateTime CreatedTime
        {
            get { return createdTime; }
        }

        public IPEndPoint RemoteEndPoint
        {
            get { return remoteEndPoint; }
        }
        #endregion

        private void RaiseSessionEvent(SessionEventKind kind)
        {
            HandleSessionEvent(kind);
        }

        private void OnConnectionLost()
        {
            ChangeState(ConnectionState.Lost);
        }

        private void OnDataReceived(byte[] data)
        {
            if (DataReceived != null)
            {
                DataReceived(remoteEndPoint, data);
            }
        }

        /// <summary>
        /// 设置mtu，并重新计算片大小
        /// </summary>
        private void SetMtu(ushort value)
        {
            // Held so that SendFragments, which runs under the same lock, sees mtu, fragmentSize
            // and maxFragments changed together.
            lock (sendLock)
            {
                mtu = value;
                // Example: mtu 1400 and overhead 28 give 1368 - 4 - HeaderLength bytes of payload
                // per fragment.
                fragmentSize = mtu - protocolOverhead - 4 - PacketFrame.HeaderLength;
                maxFragments = sendBufferBytes / fragmentSize + 100;
            }
        }

        /// <summary>
        /// 探测下一级mtu
        /// </summary>
        private void ProbeMtu()
        {
            if (!mtuProbeEnabled)
                return;

            char[] table = (char[])TableBuilder.BuildBuffer();
            int index = 0;
            for (int i = 0; i < table.Length; i++)
            {
                if (table[i] == mtu)
                {
                    // If the current mtu is not in the table, index stays 0 and table[1] is
                    // probed.
                    index = i;
                    break;
                }
            }
            if (index == table.Length - 1)
                return;

            ushort next = table[index + 1];
            if (next > maxMtu)
                return;

            // The probe size leaves out protocolOverhead and the 4 bytes, but not the frame
            // header.
            sender.SendOpcode((ushort)(next - protocolOverhead - 4));
            // Blocks the calling thread for 500 ms after each probe.
            Thread.Sleep(500);
        }

        private void HandleSessionEvent(SessionEventKind kind)
        {
            // A failed session is reset without sending a probe.
            if (kind != SessionEventKind.Failed)
                sender.SendProbe();

            sendSequence = 0;
            segmentWriter.AddChunk();
            sender.Reset();
            pendingReceived.Clear();
            // Replacing the queue drops any data still waiting to be sent.
            sendQueue = new CircleQueue<byte[]>(1000);
            EventRaised(remoteEndPoint, kind);
        }

        public void Disconnect()
        {
            ChangeState(ConnectionState.Disconnected);
        }

        #region 发送
        /// <summary>
        /// 尝试发送队列中的下一个数据报
        /// </summary>
        public bool TrySendPending()
        {
            byte[] data = sendQueue.Peek();
            if (data == null)
                return false;

            // Ceiling division: 2500 bytes with fragmentSize 1000 gives 3 fragments. Empty data
            // gives 0.
            int count = data.Length / fragmentSize + (data.Length % fragmentSize == 0 ? 0 : 1);
            // Returns false without waiting if another thread holds sendLock.
            if (!Monitor.TryEnter(sendLock))
                return false;

            try
            {
                data = sendQueue.Peek();
                if (data == null)
                    return false;
                count = data.Length / fragmentSize + (data.Length % fragmentSize == 0 ? 0 : 1);
                // The item is dequeued only when MustWait is false. Otherwise it stays at the head
                // and true is still returned, even though nothing was sent.
                if (!MustWait(count))
                {
                    sendQueue.Dequeue();
                    SendFragments(data);
                }
            }
            finally
            {
                Monitor.Exit(sendLock);
            }
            return true;
        }

        private void SendFragments(byte[] data)
        {
            // Data of at most one fragment, including empty data, goes out as a single chunk.
            if (data.Length <= fragmentSize)
            {
                SendChunk(data, 0, data.Length, ChunkKind.Single);
                return;
            }

            int count = data.Length / fragmentSize + (data.Length % fragmentSize == 0 ? 0 : 1);
            for (int i = 0; i < count; i++)
            {
                if (i < count - 1)
                {
                    ChunkKind kind = i == 0 ? ChunkKind.First : ChunkKind.Middle;
                    SendChunk(data, i * fragmentSize, fragmentSize, kind);
                }
                else
                {
                    // The last fragment carries the remainder: 2500 bytes at size 1000 leaves 500
                    // bytes at offset 2000.
                    SendChunk(data, i * fragmentSize, data.Length - i * fragmentSize, ChunkKind.Last);
                }
            }
        }

        private bool MustWait(int count)
        {
            if (sender.IsWindowFull(count))
                return true;

            // Waiting is also required when the span from the last acknowledged identifier to
            // sendSequence plus count reaches segmentWriter.Length(), so new fragments never
            // exceed that window.
            return (ulong)((long)sendSequence + count - (long)ackRecord.Identifier) >= (ulong)segmentWriter.Length();
        }
        #endregion

        #region 接收
        private void DeliverPending()
        {
            if (deliveryQueue.IsFull)
                return;
            if (isDelivering)
                return;

            // The flag is checked again under the lock, so only one thread drains at a time.
            lock (deliverLock)
            {
                if (isDelivering)
                    return;
                isDelivering = true;
            }

            // Draining stops when the delivery queue is full or nothing is ready.
            while (!deliveryQueue.IsFull)
            {
                byte[] data = TakeNextReceived();
                if (data == null)
                    break;
                deliveryQueue.Enqueue(data);
            }
            isDelivering = false;
        }

        private byte[] TakeNextReceived()
        {
            try
            {
                // Reassembled data is taken before anything in pendingReceived.
                byte[] data = segmentWriter.TakeCompleted();
                if (data != null)
                    return data;

                pendingReceived.Dequeue(out data);
                return data;
            }
            catch (StateException)
            {
                // Resets the session. Returning null ends the drain loop.
                HandleSessionEvent(SessionEventKind.Failed);
                return null;
            }
        }
        #endregion

        public void CheckIdleTimeout()
        {
            try
            {
                // Idle time is measured with local wall-clock time.
                TimeSpan idle = DateTime.Now - lastActiveTime;
                if (idle.TotalSeconds >= timeoutSeconds)
                {
                    ChangeState(ConnectionState.TimedOut);
                    return;
                }
                // tickCount only advances on checks that do not time out.
                tickCount++;
                sender.Tick();
            }
            catch (Exception)
            {
                // Any exception from the tick moves the session to Faulted.
                ChangeState(ConnectionState.Faulted);
            }
        }

        public void SetConnectionTimeout(int value)
        {
            sender.CheckTimeouts(value);
        }

        public void SetSendBufferSize(int value)
        {
            segmentWriter.Emit(value);
        }

        public SessionState GetSessionInfo()
        {
            // The argument order must match the SessionState constructor.
            SessionState state = new SessionState(priority, remoteEndPoint, createdTime, sender.GetWindow(), sender.PendingCount(), segmentWriter.Checksum(), (ulong)sender.GetCurrentTick(), sendSequence, segmentWriter.Cursor(), resendCount, segmentWriter.FlushThreshold(), lastHeader.TargetId, lastHeader.SourceId, lastHeader.Flags, mtu, tickCount, receiveCounter, discardCounter);
            return state;
        }

        public bool IsSendBlocked()
        {
            return sender.IsWindowFull(1);
        }
    }
}
