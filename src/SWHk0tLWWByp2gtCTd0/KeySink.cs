using System;
using System.Collections.Generic;
using System.Threading;
using Catalog;
using ESBasic.Loggers;
using ESFramework;
using HXsWGlLHpKXJIKuvPgM;
using Messaging7;
using PacketContract;

namespace SWHk0tLWWByp2gtCTd0
{
    // Own engine type, written from its callers: the client's receiving end. Answers to requests
    // (the callback types the message type rooms list) go to the response tracker; every other
    // message goes to the handler of its room, on a worker thread when the queue is enabled, and
    // the handler's answer is sent back.
    internal class KeySink : IMessageHandler, IDisposable
    {
        private readonly IMessageHandler[] handlers;
        private readonly ResponseTracker tracker;
        private readonly Dictionary<int, bool> callbackTypes = new Dictionary<int, bool>();
        private readonly Queue<IPacketContract> queue = new Queue<IPacketContract>();
        private bool queueEnabled = true;
        private Channel2 sender;
        private IAgileLogger logger = new EmptyAgileLogger();
        private Thread worker;
        private volatile bool disposed;

        public KeySink(IMessageHandler[] handlers, ResponseTracker tracker)
        {
            this.handlers = handlers ?? new IMessageHandler[0];
            this.tracker = tracker;
        }

        public void AddCallbackType(int messageType)
        {
            lock (this.callbackTypes)
            {
                this.callbackTypes[messageType] = true;
            }
        }

        public void SetQueueEnabled(bool enabled) { this.queueEnabled = enabled; }
        public void SetSender(Channel2 value) { this.sender = value; }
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

        public IPacketContract ProcessMessage(IPacketContract message)
        {
            bool isCallback;
            lock (this.callbackTypes)
            {
                isCallback = this.callbackTypes.ContainsKey(message.Header.MessageType);
            }
            if (isCallback && this.tracker != null)
            {
                this.tracker.PushResponse(message);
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

        private IPacketContract Dispatch(IPacketContract message)
        {
            int messageType = message.Header.MessageType;
            foreach (IMessageHandler handler in this.handlers)
            {
                if (handler != null && handler.CanProcess(messageType))
                {
                    return handler.ProcessMessage(message);
                }
            }
            this.logger.LogWithTime("No handler for message type " + messageType + ".");
            return null;
        }

        private void Work()
        {
            while (!this.disposed)
            {
                IPacketContract message;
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
                    IPacketContract answer = this.Dispatch(message);
                    if (answer != null && this.sender != null)
                    {
                        this.sender.Send(answer, false, ActionTypeOnChannelIsBusy.Continue);
                    }
                }
                catch (Exception ex)
                {
                    this.logger.Log(ex, "Handling message type " + message.Header.MessageType + " failed.", ErrorLevel.Standard);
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
