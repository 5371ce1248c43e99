using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using ESBasic;
using ESBasic.Collections;
using ESFramework.Engine.Udp.Reliable;
using Buffering2;
using Dispatch;
using Messaging.Packets;
using Networking.Datagrams;
using SessionClose;

namespace ReliableUdp
{
    internal partial class ReliableUdpSession : ISessionClose
    {
        RingBuffer<HeaderConstants> sequenceWindow;
        QueuedDispatcher<byte[]> segmentReceiveWindow;

        private ulong lastProcessedSegment;

        private IDatagramTransport udpSessionCore;

        /// <summary> 收到可靠有序数据事件。
        /// </summary>
        public event CbGeneric<ISessionClose, byte[]> SafeDataReceived;

        private CbGeneric<ISessionClose, SessionClosedCause> closedHandlers;

        private byte pId;
        /// <summary> 协议标志。
        /// </summary>
        public byte ProtocolFlag
        {
            get { return this.pId; }
        }

        private bool isClosed;

        public bool HasClosed
        {
            get { return this.isClosed; }
        }

        DateTime timeStartNewSession;
        /// <summary> 开始Session的时间。
        /// </summary>
        public DateTime TimeStartNewSession
        {
            get { return this.timeStartNewSession; }
        }

        private IPEndPoint remoteAddress;

        private string token;

        private int timeSpan;
        /// <summary> 反馈间隔（单位：ms）。
        /// </summary>
        public int TimeSpan
        {
            get { return this.timeSpan; }
        }

        private DateTime lastHeartBeatTime;
        /// <summary> 最后的心跳时间。
        /// </summary>
        public DateTime LastHeartBeatTime
        {
            get { return this.lastHeartBeatTime; }
        }

        bool isDataSending;

        internal bool IsDataSending
        {
            get { return this.isDataSending; }
            set { this.isDataSending = value; }
        }

        private bool isProcessing;
        private object processLocker;
        private int drainRequested;

        private int feedbackElapsed;
        private int adjustElapsed;
        private SortedArray<ulong> missingHistory;
        private int missingCount;
        private int repeatElapsed;
        private ulong lastMissingSequence;

        private object syncObject;

        /// <summary>
        /// Lock-free add. If another thread changes the handler list between the read and the swap,
        /// CompareExchange returns the newer list and the combine is retried, so neither change is
        /// lost.
        /// </summary>
        public void AddClosedHandler(CbGeneric<ISessionClose, SessionClosedCause> handler)
        {
            CbGeneric<ISessionClose, SessionClosedCause> current = this.closedHandlers;
            CbGeneric<ISessionClose, SessionClosedCause> original;
            do
            {
                original = current;
                CbGeneric<ISessionClose, SessionClosedCause> combined = (CbGeneric<ISessionClose, SessionClosedCause>)Delegate.Combine(original, handler);
                current = Interlocked.CompareExchange(ref this.closedHandlers, combined, original);
            } while (current != original);
        }

        /// <summary>
        /// Same retry loop as AddClosedHandler, so a concurrent add or remove is not overwritten.
        /// </summary>
        public void RemoveClosedHandler(CbGeneric<ISessionClose, SessionClosedCause> handler)
        {
            CbGeneric<ISessionClose, SessionClosedCause> current = this.closedHandlers;
            CbGeneric<ISessionClose, SessionClosedCause> original;
            do
            {
                original = current;
                CbGeneric<ISessionClose, SessionClosedCause> remaining = (CbGeneric<ISessionClose, SessionClosedCause>)Delegate.Remove(original, handler);
                current = Interlocked.CompareExchange(ref this.closedHandlers, remaining, original);
            } while (current != original);
        }

        /// <summary> 触发可靠的有序的数据到达事件。
        /// </summary>
        /// <param name="data"></param>
        private void OnMessageArrive(byte[] data)
        {
            if (null != this.SafeDataReceived)
            {
                this.SafeDataReceived(this, data);
            }
        }

        public bool IsClosed()
        {
            return false;
        }

        /// <summary> 远程地址。
        /// </summary>
        public IPEndPoint GetRemoteEndPoint()
        {
            return this.remoteAddress;
        }

        public string GetSessionId()
        {
            return this.token;
        }

        /// <summary> 处理一个收到的数据分段。
        /// </summary>
        /// <param name="segment"></param>
        public void ProcessSegment(HeaderConstants segment)
        {
            // Any segment, even one that cannot be delivered yet, counts as contact for the 30
            // second timeout.
            this.lastHeartBeatTime = DateTime.Now;
            // The value from method_0 picks the window slot. A segment that arrives early waits in
            // its slot until the gap before it fills.
            this.sequenceWindow.SetAt(segment.method_0(), segment);

            // Only a filled head slot can make a message complete, so later out-of-order segments
            // skip the drain.
            if (this.sequenceWindow.PeekHead() != null)
            {
                this.ProcessReceivedSegments();
            }
        }

        public void UpdateHeartBeatTime()
        {
            this.lastHeartBeatTime = DateTime.Now;
        }

        /// <summary> 获取完整的消息，并交给分发队列。
        /// </summary>
        private void ProcessReceivedSegments()
        {
            Interlocked.Exchange(ref this.drainRequested, 1);
            // When the dispatch queue is full, segments stay in the window and are drained on a
            // later call.
            if (this.segmentReceiveWindow.IsFull())
            {
                return;
            }

            // The check without the lock is a fast exit. The check under the lock makes sure only
            // one thread sets the flag and drains the window.
            if (this.isProcessing)
            {
                return;
            }

            Monitor.Enter(this.processLocker);
            try
            {
                if (this.isProcessing)
                {
                    return;
                }
                this.isProcessing = true;
            }
            finally
            {
                Monitor.Exit(this.processLocker);
            }

            do
            {
                Interlocked.Exchange(ref this.drainRequested, 0);
                while (!this.segmentReceiveWindow.IsFull())
                {
                    byte[] data = this.GetWholeMessage();
                    if (null == data)
                    {
                        break;
                    }
                    this.segmentReceiveWindow.Enqueue(data);
                }

                this.isProcessing = false;
                Thread.MemoryBarrier();
            }
            while (this.drainRequested != 0 && this.TryResumeProcessing());
        }

        private bool TryResumeProcessing()
        {
            lock (this.processLocker)
            {
                if (this.isProcessing)
                {
                    return false;
                }
                this.isProcessing = true;
                return true;
            }
        }

        private byte[] GetWholeMessage()
        {
            HeaderConstants head = this.sequenceWindow.PeekHead();
            if (null == head)
            {
                return null;
            }

            // A Single packet is a whole message by itself.
            if (head.method_1() == PacketKind.Single)
            {
                this.sequenceWindow.Dequeue();
                return head.method_2().GetPureData();
            }

            // Only Single or First may start a message. Anything else at the head is a protocol
            // error.
            if (head.method_1() != PacketKind.First)
            {
                string message = string.Format(Resources3.StringTable.GetString(201766), head.method_0(), (int)(byte)head.method_1(), this.sequenceWindow.CountFilledSlots());
                throw new SessionProtocolException(message);
            }

            bool complete = false;
            int totalLength = head.method_2().Length;
            // count is the number of parts so far. Slot lowest + count - 1 is the next part, e.g.
            // lowest 100 looks at 101 first.
            uint count = 2;
            HeaderConstants part = this.sequenceWindow.GetAt(this.sequenceWindow.GetLowestSequence() + count - 1);
            while (null != part)
            {
                totalLength += part.method_2().Length;
                if (part.method_1() == PacketKind.Last)
                {
                    complete = true;
                    break;
                }
                count++;
                part = this.sequenceWindow.GetAt(this.sequenceWindow.GetLowestSequence() + count - 1);
            }

            // A gap before Last leaves every part in the window. Nothing is dequeued until the
            // message is complete.
            if (!complete)
            {
                return null;
            }

            byte[] ret = new byte[totalLength];
            int pos = 0;
            for (uint i = 0; i < count; i++)
            {
                HeaderConstants item = this.sequenceWindow.Dequeue();
                DataBuffer body = item.method_2();
                Buffer.BlockCopy(body.Data, body.Offset, ret, pos, body.Length);
                pos += body.Length;
            }

            // After dequeuing 100..102 the lowest sequence is 103, so this records 102.
            this.lastProcessedSegment = this.sequenceWindow.GetLowestSequence() - 1;
            return ret;
        }

        /// <summary> 检查缺失的分段，并向对方发送反馈。
        /// </summary>
        /// <param name="elapsed">距上次检查的时间（单位：ms）</param>
        public void CheckFeedback(int elapsed)
        {
            ulong begin, end;
            // Only the next 50 sequences are checked. begin and end are filled in even when
            // nothing is missing.
            List<ulong> missing = this.sequenceWindow.FindMissingSequencesForward(50, out begin, out end);

            // A single gap is reported at once when it is new. While it stays the same, it is
            // reported again every 2000 ms. This path does not advance the interval-tuning timers.
            if (missing.Count == 1)
            {
                if (missing[0] != this.lastMissingSequence)
                {
                    this.lastMissingSequence = missing[0];
                    this.repeatElapsed = 0;
                    this.SendFeedback(begin, end, missing.ToArray());
                    return;
                }

                this.repeatElapsed += elapsed;
                if (this.repeatElapsed >= 2000)
                {
                    this.SendFeedback(begin, end, missing.ToArray());
                    this.repeatElapsed = 0;
                }
                return;
            }

            // No gaps or several gaps: report every timeSpan ms, even an empty list, and collect
            // loss statistics for tuning.
            this.adjustElapsed += elapsed;
            this.feedbackElapsed += elapsed;
            if (this.feedbackElapsed >= this.timeSpan)
            {
                this.SendFeedback(begin, end, missing.ToArray());
                this.missingHistory.Add(missing);
                this.missingCount += missing.Count;
                this.feedbackElapsed = 0;
            }

            if (this.adjustElapsed >= 2000)
            {
                this.AdjustFeedbackInterval();
                this.adjustElapsed = 0;
                this.missingCount = 0;
                this.missingHistory.Clear();
            }
        }

        /// <summary> 发送反馈分段。
        /// </summary>
        private void SendFeedback(ulong begin, ulong end, ulong[] missing)
        {
            Packet packet = Packet.CreateFeedback(begin, end, missing);
            byte[] data = packet.Serialize();
            this.udpSessionCore.SendRaw(data, this.remoteAddress);
        }

        /// <summary> 根据缺失分段的比率调整反馈间隔。
        /// </summary>
        private void AdjustFeedbackInterval()
        {
            // Fewer than two entries give no ratio worth acting on, so the interval stays
            // unchanged.
            if (this.missingHistory.Count <= 1)
            {
                return;
            }

            int minInterval = 10;
            int maxInterval = 1000;
            // For example, 12 missing over 4 entries gives 12 / 10 = 1.2. The factor is clamped to
            // 0.9..1.2, so each step changes the interval by at most 10% down or 20% up.
            float factor = this.missingCount / (float)(this.missingHistory.Count * 2.5);

            if (factor < 0.9)
            {
                factor = 0.9f;
            }
            else if (factor > 1.2)
            {
                factor = 1.2f;
            }

            // Truncates toward zero, e.g. 10 * 0.9 = 9, which the minimum below lifts back to 10.
            this.timeSpan = (int)(factor * this.timeSpan);

            if (this.timeSpan > maxInterval)
            {
                this.timeSpan = maxInterval;
            }

            if (this.timeSpan < minInterval)
            {
                this.timeSpan = minInterval;
            }
        }

        /// <summary> 得到当前状态。
        /// </summary>
        /// <returns></returns>
        public InUdpSessionState GetSessionState()
        {
            ulong a, b;
            // Called only for its begin and end bounds. The returned list is discarded.
            this.sequenceWindow.FindMissingSequencesForward(1, out a, out b);
            var ret = new InUdpSessionState(
                  this.pId,
                  this.remoteAddress,
                  this.token,
                  this.timeStartNewSession,
                  this.timeSpan,
                  a,
                  b,
                  this.sequenceWindow.CountFilledSlots()
                  );

            return ret;
        }

        /// <summary> 心跳超时检查
        /// </summary>
        public void CheckHeartBeatTimeout()
        {
            double seconds = (DateTime.Now - this.lastHeartBeatTime).TotalSeconds;
            // Strictly over 30 seconds since the last segment or heartbeat.
            if (seconds > 30)
            {
                this.Close(SessionClosedCause.HeartBeatTimeout, true);
            }
        }
    }
}
