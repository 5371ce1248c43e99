using System;
using System.Collections.Generic;
using System.Threading;
using ESBasic.Loggers;

namespace SWHk0tLWWByp2gtCTd0
{
    // Own engine type: the shared core of the client's two receiving ends (KeySink and
    // Receivers2.IKeyReceiver, whose message types differ). Answers to requests (the callback types
    // the message type rooms list) go to the response tracker; every other message is dispatched at
    // once or, when the queue is enabled, on a worker thread that sends the answer back.
    internal abstract class KeySinkBase<TMessage> : IDisposable where TMessage : class
    {
        private readonly Dictionary<int, bool> callbackTypes = new Dictionary<int, bool>();
        private readonly Queue<TMessage> queue = new Queue<TMessage>();
        private bool queueEnabled = true;
        protected IAgileLogger logger = new EmptyAgileLogger();
        private Thread worker;
        private volatile bool disposed;

        protected abstract int MessageTypeOf(TMessage message);

        /// <summary>Hands an answer to the response tracker; false when there is none.</summary>
        protected abstract bool PushResponse(TMessage message);

        /// <summary>Gives the message to the handler of its type and returns its answer.</summary>
        protected abstract TMessage Dispatch(TMessage message);

        protected abstract void SendBack(TMessage answer);

        public void AddCallbackType(int messageType)
        {
            lock (this.callbackTypes)
            {
                this.callbackTypes[messageType] = true;
            }
        }

        public void SetQueueEnabled(bool enabled) { this.queueEnabled = enabled; }
        public void SetLogger(IAgileLogger value) { this.logger = value ?? new EmptyAgileLogger(); }

        public void Initialize()
        {
            if (this.queueEnabled && this.worker == null)
            {
                this.worker = new Thread(new ThreadStart(this.Work));
                this.worker.IsBackground = true;
                this.worker.Start();
            }
        }

        public bool CanProcess(int messageType)
        {
            return true;
        }

        public TMessage ProcessMessage(TMessage message)
        {
            bool isCallback;
            lock (this.callbackTypes)
            {
                isCallback = this.callbackTypes.ContainsKey(this.MessageTypeOf(message));
            }
            if (isCallback && this.PushResponse(message))
            {
                return null;
            }
            if (!this.queueEnabled || this.worker == null)
            {
                return this.Dispatch(message);
            }
            lock (this.queue)
            {
                this.queue.Enqueue(message);
                Monitor.Pulse(this.queue);
            }
            return null;
        }

        private void Work()
        {
            while (!this.disposed)
            {
                TMessage message;
                lock (this.queue)
                {
                    while (this.queue.Count == 0 && !this.disposed)
                    {
                        Monitor.Wait(this.queue);
                    }
                    if (this.disposed)
                    {
                        return;
                    }
                    message = this.queue.Dequeue();
                }
                try
                {
                    TMessage answer = this.Dispatch(message);
                    if (answer != null)
                    {
                        this.SendBack(answer);
                    }
                }
                catch (Exception ex)
                {
                    this.logger.Log(ex, "Handling message type " + this.MessageTypeOf(message) + " failed.", ErrorLevel.Standard);
                }
            }
        }

        public void Dispose()
        {
            this.disposed = true;
            lock (this.queue)
            {
                Monitor.PulseAll(this.queue);
            }
        }
    }
}
