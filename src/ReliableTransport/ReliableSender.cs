using System;
using System.Net;
using System.Threading;
using ESBasic;
using ESBasic.Collections;
using DatagramTransport;
using Sessions2;
using Messaging15;
using RingBuffering;
using JwdT4IPJXxXPlwPuNrN;
using i3Yb4HVTrlCmqUiZ9pk;

namespace ReliableTransport
{
    partial class ReliableSender
    {
        partial void GNGQQuQJTHocRbhe6Fjk(ReliableSender x);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int PendingCount()
        {
            return this.sendBuffer.Count();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsWindowFull(int incomingCount)
        {
            return this.sendBuffer.Count() >= this.window || this.sendBuffer.LacksRoomFor(incomingCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public uint GetCurrentTick()
        {
            // This returns the resend counter, not a clock value.
            return this.resendCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetWindow()
        {
            return this.window;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // The handler belongs to the buffer it was added to, so it must be registered again on
            // the new buffer. Reset leaves the resent sets and counters as they are.
            this.sendBuffer = new RingBuffer<SessionRecord>(ReliableSender.bufferCapacity, 1UL);
            this.sendBuffer.AddHandler(new CbGeneric(this.OnBufferChanged));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendPackets(ulong start, ulong end, ulong[] gaps, bool isRetrans)
        {
            // The buffer and both resent sets are read and swapped under this lock.
            lock (this.syncLock)
            {
                if (isRetrans)
                {
                    for (int i = 0; i < gaps.Length; i++)
                    {
                        ulong num = gaps[i];
                        if (i == 0)
                        {
                            this.sendBuffer.RemoveUpTo(num - 1UL);
                        }
                        SessionRecord record = this.sendBuffer.Get(num);
                        if (record != null && !this.previousResent.Contains(num))
                        {
                            this.channel.Send(record.Data(), this.targetEndPoint);
                            this.currentResent.Add(num);
                            this.resendCount += 1U;
                        }
                        // This passes the span strictly between two ascending gaps. For gaps {5,
                        // 9}, the range is 6 to 8.
                        if (i < gaps.Length - 1)
                        {
                            this.sendBuffer.RemoveRange(num + 1UL, gaps[i + 1] - 1UL);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < gaps.Length; i++)
                    {
                        ulong num = gaps[i];
                        if (i == 0)
                        {
                            this.sendBuffer.RemoveRange(num + 1UL, end);
                        }
                        SessionRecord record = this.sendBuffer.Get(num);
                        if (record != null && !this.previousResent.Contains(num))
                        {
                            this.channel.Send(record.Data(), this.targetEndPoint);
                            this.currentResent.Add(num);
                            this.resendCount += 1U;
                        }
                        // In this branch the gaps run in descending order. For gaps {9, 5}, the
                        // span between them is again 6 to 8.
                        if (i < gaps.Length - 1)
                        {
                            this.sendBuffer.RemoveRange(gaps[i + 1] + 1UL, num - 1UL);
                        }
                    }
                }
                // Swapping the two sets means a sequence resent during one call is skipped during
                // the next call. A gap the peer reports twice in a row is therefore resent at most
                // every other report. The old previous set is cleared and reused, so nothing is
                // allocated. When gaps is empty, only the swap runs, and it still clears the skip
                // list for the next call.
                SortedArray<ulong> sortedArray = this.previousResent;
                this.previousResent = this.currentResent;
                this.currentResent = sortedArray;
                this.currentResent.Clear();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendFragment(ulong sequence, byte[] buffer, int startIndex, int length, ChunkKind packageType)
        {
            byte[] array = Message2.FromEnvelope(sequence, buffer, startIndex, length, packageType).ToBytes();
            // The record is buffered before the send, so it can be resent even if this first
            // datagram is lost.
            this.sendBuffer.Put(sequence, new SessionRecord(array, sequence));
            this.channel.Send(array, this.targetEndPoint);
            // sentCount feeds the window adjustment in AdjustWindow.
            this.sentCount += 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReceiveData(byte[] buffer)
        {
            // The incoming bytes are parsed, and the re-serialized message is sent to the target
            // endpoint.
            Message2 message = Message2.FromBytes(buffer);
            byte[] buffer2 = message.ToBytes();
            this.channel.Send(buffer2, this.targetEndPoint);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendBatch(ulong sequence, ulong ackDataSeq, ulong[] gaps, bool isRetrans)
        {
            byte[] buffer = Message2.FromSequence(sequence, ackDataSeq, gaps, isRetrans).ToBytes();
            this.channel.Send(buffer, this.targetEndPoint);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendAck()
        {
            byte[] buffer = Message2.FromCurrentTime().ToBytes();
            this.channel.Send(buffer, this.targetEndPoint);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendProbe()
        {
            byte[] buffer = Message2.CreateHeaderOnly().ToBytes();
            this.channel.Send(buffer, this.targetEndPoint);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendControl()
        {
            byte[] buffer = Message2.CreateDefault().ToBytes();
            this.channel.Send(buffer, this.targetEndPoint);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendWithTimestamp(DateTime time, ulong maxRecvBytes, uint maxRecvRate, int recvingCount)
        {
            // The cumulative resend count travels with the timestamp.
            byte[] buffer = Message2.FromTimedEnvelope(time, this.resendCount, maxRecvBytes, maxRecvRate, recvingCount).ToBytes();
            this.channel.Send(buffer, this.targetEndPoint);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendOpcode(ushort sequence)
        {
            byte[] buffer = Message2.FromShortValue(sequence).ToBytes();
            this.channel.Send(buffer, this.targetEndPoint);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendQuery(ushort sequence)
        {
            byte[] buffer = Message2.FromUShortValue(sequence).ToBytes();
            this.channel.Send(buffer, this.targetEndPoint);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CheckTimeouts(int elapsed)
        {
            // The oldest buffered record is resent on every call until it is confirmed or times
            // out.
            SessionRecord record = this.sendBuffer.Current();
            if (record != null)
            {
                TimeSpan span = DateTime.Now - record.qprffTestl();
                if (span.TotalSeconds > this.timeoutSeconds)
                {
                    // A timeout returns before elapsed time is added, so that call never counts
                    // toward the two-second adjustment period.
                    this.timeoutCallback.Invoke();
                    return;
                }
                this.channel.Send(record.Data(), this.targetEndPoint);
                this.resendCount += 1U;
            }
            // The window is adjusted only once at least 2000 ms of elapsed time has built up.
            // After that, the period's resend baseline and send count start again from zero.
            this.elapsedMilliseconds += elapsed;
            if (this.elapsedMilliseconds < 2000)
            {
                return;
            }
            this.AdjustWindow();
            this.elapsedMilliseconds = 0;
            this.lastResendCount = this.resendCount;
            this.sentCount = 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AdjustWindow()
        {
            int resendDelta = (int)(this.resendCount - this.lastResendCount);
            if (this.sentCount == 0)
            {
                // There were no new sends but there were resends, so the window shrinks by a
                // fifth. For example, 20 becomes 16.
                if (resendDelta != 0)
                {
                    this.window = (int)(this.window * 0.8);
                }
            }
            else if (resendDelta == 0)
            {
                this.window = (int)(this.window * 1.2);
            }
            else
            {
                // This is the ratio of new sends to twice the resends in the period, clamped to
                // between 0.9 and 1.2. With 30 sent and 10 resent, 30/20 = 1.5 is clamped to 1.2,
                // so a window of 20 becomes 24. With 10 sent and 10 resent, 0.5 is raised to 0.9,
                // so 20 becomes 18.
                float num = (float)this.sentCount / (float)(resendDelta * 2);
                if (num < 0.9)
                {
                    num = 0.9f;
                }
                if (num > 1.2)
                {
                    num = 1.2f;
                }
                this.window = (int)(this.window * num);
            }
            // The result is always kept between 4 and MaxWindow, whichever branch ran.
            if (this.window > ReliableSender.MaxWindow)
            {
                this.window = ReliableSender.MaxWindow;
            }
            if (this.window < 4)
            {
                this.window = 4;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddStatusChanged(CbGeneric<SessionEventKind> handler)
        {
            CbGeneric<SessionEventKind> cbGeneric = this.statusChanged;
            CbGeneric<SessionEventKind> cbGeneric2;
            do
            {
                // This compare-exchange loop retries if another thread replaced the delegate after
                // it was read, so concurrent adds never drop a handler.
                cbGeneric2 = cbGeneric;
                CbGeneric<SessionEventKind> value2 = (CbGeneric<SessionEventKind>)Delegate.Combine(cbGeneric2, handler);
                cbGeneric = Interlocked.CompareExchange<CbGeneric<SessionEventKind>>(ref this.statusChanged, value2, cbGeneric2);
            }
            while (cbGeneric != cbGeneric2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveStatusChanged(CbGeneric<SessionEventKind> handler)
        {
            CbGeneric<SessionEventKind> cbGeneric = this.statusChanged;
            CbGeneric<SessionEventKind> cbGeneric2;
            do
            {
                // This uses the same retry loop as adding, so concurrent removals never lose each
                // other's change.
                cbGeneric2 = cbGeneric;
                CbGeneric<SessionEventKind> value2 = (CbGeneric<SessionEventKind>)Delegate.Remove(cbGeneric2, handler);
                cbGeneric = Interlocked.CompareExchange<CbGeneric<SessionEventKind>>(ref this.statusChanged, value2, cbGeneric2);
            }
            while (cbGeneric != cbGeneric2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnBufferChanged()
        {
            if (this.statusChanged != null)
            {
                this.statusChanged(SessionEventKind.BufferAvailable);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReliableSender(IDatagramChannel channel, IPEndPoint targetEP, int timeoutSeconds)
        {
            this.sendBuffer = new RingBuffer<SessionRecord>(ReliableSender.bufferCapacity, 1UL);
            this.timeoutSeconds = 30;
            this.resendCount = 0U;
            this.window = 20;
            this.previousResent = new SortedArray<ulong>();
            this.currentResent = new SortedArray<ulong>();
            this.syncLock = new object();
            this.elapsedMilliseconds = 0;
            this.lastResendCount = 0UL;
            this.sentCount = 0;
            GNGQQuQJTHocRbhe6Fjk(this);
            if (ReliableSender.emptyHandlerCache == null)
            {
                ReliableSender.emptyHandlerCache = new CbGeneric(ReliableSender.EmptyHandler);
            }
            kHZlTDCRHmB(ReliableSender.emptyHandlerCache);
            this.channel = channel;
            this.targetEndPoint = targetEP;
            // The parameter replaces the default of 30 that was set above.
            this.timeoutSeconds = timeoutSeconds;
            this.sendBuffer.AddHandler(new CbGeneric(this.OnBufferChanged));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EmptyHandler()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ReliableSender()
        {
            // This makes MinWindow equal to 200 / 4 = 50. The buffer holds 500 records, which is
            // more than the largest window.
            ReliableSender.MaxWindow = 200;
            ReliableSender.MinWindow = ReliableSender.MaxWindow / 4;
            ReliableSender.bufferCapacity = 500;
        }

        public static int MaxWindow;

        public static int MinWindow;

        private static int bufferCapacity;

        private IDatagramChannel channel;

        private IPEndPoint targetEndPoint;

        private RingBuffer<SessionRecord> sendBuffer;

        private int timeoutSeconds;

        private CbGeneric timeoutCallback;

        private CbGeneric<SessionEventKind> statusChanged;

        private uint resendCount;

        private int window;

        private SortedArray<ulong> previousResent;

        private SortedArray<ulong> currentResent;

        private object syncLock;

        private int elapsedMilliseconds;

        private ulong lastResendCount;

        private int sentCount;

        private static CbGeneric emptyHandlerCache;
    }
}
