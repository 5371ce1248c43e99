using System;
using System.Collections.Generic;
using System.Text;
using ESBasic;
using ESBasic.Threading.Engines;
using ESBasic.ObjectManagement.Managers;
using Session;
using Tracking;
using PacketContract;
using Rpc.Queues;
using Messaging5;
using wc9sk7LR6jWNhgyP4ep;
using uRIdgTLYPVFGItpNCOC;

namespace Messaging7
{
    /// <summary>
    /// Matches responses to requests by a key built from message type and message ID. A response
    /// with a registered callback is delivered to that callback. Otherwise it is stored until
    /// PickupResponse takes it or the sweep expires it.
    /// </summary>
    internal sealed class ResponseTracker : ESBasic.Threading.Engines.IEngineActor, System.IDisposable, IRpcQueue
    {
        /// <summary>
        /// Pending callbacks keyed by BuildKey. They are removed when their response arrives or
        /// when the sweep times them out.
        /// </summary>
        private ObjectManager<string, SessionRecord> pendingCallbacks = new ObjectManager<string, SessionRecord>();

        /// <summary>
        /// Responses that arrived with no registered callback, waiting for PickupResponse or
        /// expiry.
        /// </summary>
        private ObjectManager<string, TrackedSession> responses = new ObjectManager<string, TrackedSession>();

        private object engine;

        /// <summary>
        /// Seconds a stored response is kept. It also decides whether the sweep engine is created.
        /// </summary>
        private int responseLifetimeSec = 5;

        /// <summary>
        /// Seconds before PickupResponse throws and before a pending callback is timed out.
        /// </summary>
        private int timeoutSec = 30;

        private object connection;

        public int PendingCount
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.responseLifetimeSec;
            }
        }

        public int TimeoutSec
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.timeoutSec;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        public void SetConnection(IPeerConnection peerConnection)
        {
            // A peer connection that is not a ClientConnection leaves this field null, which turns
            // off the connection check in PickupResponse.
            this.connection = (object)peerConnection as ClientConnection;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ResponseTracker(int lifetimeSec, int timeout)
        {
            this.responseLifetimeSec = lifetimeSec;
            this.timeoutSec = timeout;
            // With a lifetime of zero or less, no sweep engine starts. Neither stored responses
            // nor pending callbacks are ever expired.
            if (this.responseLifetimeSec > 0)
            {
                this.engine = new AgileCycleEngine(this as ESBasic.Threading.Engines.IEngineActor);
                // The sweep runs once a second.
                SetDetectSpan(this.engine, 1);
                StartEngine(this.engine);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RegisterCallback(int messageType, int messageId, ResponseCallback callback, object state)
        {
            string text = this.BuildKey(messageType, messageId);
            SessionRecord record = new SessionRecord(text, callback, state);
            this.pendingCallbacks.Add(text, record);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildKey(int messageType, int messageId)
        {
            // Both the registering side and the response side build keys here, so a callback and
            // its response always get the same key.
            string result = (string)FormatString(Resources3.StringTable.GetString(197448), messageType, messageId);
            return result;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PushResponse(IPacketContract response)
        {
            string text = this.BuildKey(GetMessageType(GetResponseHeader(response)), GetMessageId(GetResponseHeader(response)));
            SessionRecord record = this.pendingCallbacks.Get(text);
            if (record == null)
            {
                // Nobody registered a callback for this key, so the response is kept for
                // PickupResponse, stamped with its arrival time for expiry.
                this.responses.Add(text, new TrackedSession(text, response, GetNow()));
                return;
            }
            // The registration is removed before the callback runs, so the timeout sweep cannot
            // also fire it for the same key.
            this.pendingCallbacks.Remove(text);
            // A registration with a null callback is consumed here. The response is then dropped
            // rather than stored for pickup.
            if (GetPendingCallback(record) == null)
            {
                return;
            }
            // The callback gets a null exception on success. The timeout path in EngineAction
            // passes a TimeoutException and a null response instead.
            InvokeCallback(GetPendingCallback(record), null, response, GetPendingState(record));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IPacketContract PickupResponse(int messageType, int messageId)
        {
            bool isUiThread = !IsBackgroundThread(GetCurrentThread());
            DateTime start = GetNow();
            string text = this.BuildKey(messageType, messageId);
            while (true)
            {
                TrackedSession session = this.responses.Get(text);
                if (session != null)
                {
                    this.responses.Remove(text);
                    return (IPacketContract)GetEntryResponse(session);
                }
                // With no ClientConnection set, the link counts as connected, so only the timeout
                // can end the wait.
                bool connected = (this.connection == null) ? true : IsConnected(this.connection);
                if (!connected)
                {
                    throw new Exception(Resources3.StringTable.GetString(197466));
                }
                // If timeoutSec is zero or negative, the wait has no time limit and ends only on a
                // reply or a disconnect.
                if (this.timeoutSec > 0)
                {
                    TimeSpan timeSpan = GetElapsed(GetNow(), start);
                    if (timeSpan.TotalSeconds >= this.timeoutSec)
                    {
                        throw new TimeoutException(Resources3.StringTable.GetString(197540));
                    }
                }
                // A thread that is not a background thread, such as the UI thread, keeps
                // processing window messages while it waits. This keeps its forms responsive
                // during the poll.
                if (isUiThread)
                {
                    PumpWindowsEvents();
                }
                // The loop polls every 5 ms instead of blocking on a signal.
                SleepThread(5);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Only the sweep is stopped. Stored responses and pending callbacks are left in place.
            if (this.engine != null)
            {
                StopEngine(this.engine);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool EngineAction()
        {
            global::System.DateTime dateTime;
            global::System.TimeSpan t;
            if (GetResponseCount(this.responses) > 0)
            {
                dateTime = GetNow();
                foreach (TrackedSession session in this.responses.GetAll())
                {
                    t = GetElapsed(dateTime, GetEntryTimestamp(session));
                    // The comparison is strictly greater than. With a lifetime of 5, an entry goes
                    // once it is older than 5000 ms. Because the sweep runs only once a second, an
                    // entry can live for almost 6 s.
                    if (t.TotalMilliseconds > this.responseLifetimeSec * 1000)
                    {
                        this.responses.Remove((string)GetEntryKey(session));
                    }
                }
            }
            if (GetPendingCount(this.pendingCallbacks) > 0)
            {
                dateTime = GetNow();
                foreach (SessionRecord record in this.pendingCallbacks.GetAll())
                {
                    t = GetElapsed(dateTime, GetPendingTimestamp(record));
                    // With timeoutSec = 30, a callback times out once it has waited more than
                    // 30000 ms. A timeoutSec of zero or less sets no time limit, as in
                    // PickupResponse.
                    if (this.timeoutSec <= 0 || t.TotalMilliseconds <= this.timeoutSec * 1000)
                    {
                        continue;
                    }
                    // The entry is removed before the timeout callback runs, so a late
                    // PushResponse for this key finds no registration. That response is then
                    // stored for pickup instead.
                    this.pendingCallbacks.Remove((string)GetPendingKey(record));
                    if (GetPendingCallback(record) == null)
                    {
                        continue;
                    }
                    InvokeCallback(GetPendingCallback(record), new TimeoutException(Resources3.StringTable.GetString(197540)), null, GetPendingState(record));
                }
            }
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDetectSpan(object a, int b)
        {
            ((BaseCycleEngine)a).DetectSpanInSecs = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartEngine(object a)
        {
            ((BaseCycleEngine)a).Start();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatString(object a, object b, object c)
        {
            return string.Format((string)a, b, c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResponseHeader(object a)
        {
            return ((IPacketContract)a).Header;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMessageType(object a)
        {
            return ((IMessageEnvelope)a).MessageType;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMessageId(object a)
        {
            return ((IMessageEnvelope)a).MessageID;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPendingCallback(object a)
        {
            return ((SessionRecord)a).GetContext();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPendingState(object a)
        {
            return ((SessionRecord)a).GetState();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeCallback(object a, object b, object c, object e)
        {
            ((ResponseCallback)a).Invoke((global::System.Exception)b, (IPacketContract)c, e);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.DateTime GetNow()
        {
            // This is local wall-clock time, so elapsed values shift if the system clock is
            // adjusted.
            return global::System.DateTime.Now;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentThread()
        {
            return global::System.Threading.Thread.CurrentThread;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBackgroundThread(object a)
        {
            return ((global::System.Threading.Thread)a).IsBackground;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsConnected(object a)
        {
            return ((ClientConnection)a).Connected;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.TimeSpan GetElapsed(global::System.DateTime a, global::System.DateTime b)
        {
            // The later time must come first, or the elapsed value is negative.
            return a - b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PumpWindowsEvents()
        {
            global::ESBasic.Helpers.WindowsHelper.DoWindowsEvents();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SleepThread(int a)
        {
            global::System.Threading.Thread.Sleep(a);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEntryResponse(object a)
        {
            return ((TrackedSession)a).GetMessage();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StopEngine(object a)
        {
            ((BaseCycleEngine)a).Stop();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetResponseCount(object a)
        {
            return ((ObjectManager<string, TrackedSession>)a).Count;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.DateTime GetEntryTimestamp(object a)
        {
            return ((TrackedSession)a).GetCreatedAt();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEntryKey(object a)
        {
            return ((TrackedSession)a).Key;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPendingCount(object a)
        {
            return ((ObjectManager<string, SessionRecord>)a).Count;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.DateTime GetPendingTimestamp(object a)
        {
            return ((SessionRecord)a).GetTimestamp();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPendingKey(object a)
        {
            return ((SessionRecord)a).Key;
        }
    }
}
