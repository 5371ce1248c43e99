// Stands in for the lost receiving end of the client of the renamed engine side; the twin of
// SWHk0tLWWByp2gtCTd0.KeySink. Answers to requests (the push key types the message type rooms
// list) go to the response correlator; every other message goes to the processor of its room, on
// a worker thread when parallel dispatch is on, and the processor's answer is sent back.
using System;
using System.Collections.Generic;
using System.Threading;
using ESBasic.Loggers;
using ChannelModels;
using Luq9Hp9P2JOwreQ0yvp;
using MessageRouting;
using Rpc.Requests;
using SOLTADEX.Communication.Basic;

namespace Receivers2
{
    internal class IKeyReceiver : IMessageProcessor, IDisposable
    {
        private readonly List<IMessageProcessor> processors;
        private readonly IRpcClient correlator;
        private readonly Dictionary<int, bool> responseTypes = new Dictionary<int, bool>();
        private readonly Queue<IPacket> queue = new Queue<IPacket>();
        private bool parallelDispatch = true;
        private IChannel channel;
        private IAgileLogger logger = new EmptyAgileLogger();
        private Thread worker;
        private volatile bool disposed;

        public IKeyReceiver(IEnumerable<IMessageProcessor> processors, IRpcClient correlator)
        {
            this.processors = new List<IMessageProcessor>(processors ?? new IMessageProcessor[0]);
            this.correlator = correlator;
        }

        /// <summary>Marks a message type as an answer to a request.</summary>
        public void AddEntity(int messageType)
        {
            lock (this.responseTypes)
            {
                this.responseTypes[messageType] = true;
            }
        }

        public void SetParallelDispatch(bool enabled) { this.parallelDispatch = enabled; }

        public void SetChannel(IChannel value) { this.channel = value; }

        public void SetLogger(IAgileLogger value) { this.logger = value ?? new EmptyAgileLogger(); }

        public void Initialize()
        {
            if (this.parallelDispatch && this.worker == null)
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

        public IPacket ProcessMessage(IPacket message)
        {
            bool isResponse;
            lock (this.responseTypes)
            {
                isResponse = this.responseTypes.ContainsKey(message.Header.MessageType);
            }
            if (isResponse && this.correlator != null)
            {
                this.correlator.PushResponse(message);
                return null;
            }
            if (!this.parallelDispatch || this.worker == null)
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

        private IPacket Dispatch(IPacket message)
        {
            int messageType = message.Header.MessageType;
            foreach (IMessageProcessor processor in this.processors)
            {
                if (processor != null && processor.CanProcess(messageType))
                {
                    return processor.ProcessMessage(message);
                }
            }
            this.logger.LogWithTime("No processor for message type " + messageType + ".");
            return null;
        }

        private void Work()
        {
            while (!this.disposed)
            {
                IPacket message;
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
                    IPacket answer = this.Dispatch(message);
                    if (answer != null && this.channel != null)
                    {
                        this.channel.Send(answer, false, ActionTypeOnChannelIsBusy.Continue);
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
