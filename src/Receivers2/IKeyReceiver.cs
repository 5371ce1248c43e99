// Stands in for the lost receiving end of the client of the renamed engine side; the twin of
// SWHk0tLWWByp2gtCTd0.KeySink, sharing its core KeySinkBase. Answers to requests (the push key types
// the message type rooms list) go to the response correlator; every other message goes to the
// processor of its room, on a worker thread when parallel dispatch is on, and the processor's
// answer is sent back.
using System.Collections.Generic;
using ChannelModels;
using Luq9Hp9P2JOwreQ0yvp;
using MessageRouting;
using Rpc.Requests;
using SOLTADEX.Communication.Basic;
using SWHk0tLWWByp2gtCTd0;

namespace Receivers2
{
    internal class IKeyReceiver : KeySinkBase<IPacket>, IMessageProcessor
    {
        private readonly List<IMessageProcessor> processors;
        private readonly IRpcClient correlator;
        private IChannel channel;

        public IKeyReceiver(IEnumerable<IMessageProcessor> processors, IRpcClient correlator)
        {
            this.processors = new List<IMessageProcessor>(processors ?? new IMessageProcessor[0]);
            this.correlator = correlator;
        }

        /// <summary>Marks a message type as an answer to a request.</summary>
        public void AddEntity(int messageType) { this.AddCallbackType(messageType); }

        public void SetParallelDispatch(bool enabled) { this.SetQueueEnabled(enabled); }

        public void SetChannel(IChannel value) { this.channel = value; }

        protected override int MessageTypeOf(IPacket message) { return message.Header.MessageType; }

        protected override bool PushResponse(IPacket message)
        {
            if (this.correlator == null)
            {
                return false;
            }
            this.correlator.PushResponse(message);
            return true;
        }

        protected override void SendBack(IPacket answer)
        {
            if (this.channel != null)
            {
                this.channel.Send(answer, false, ActionTypeOnChannelIsBusy.Continue);
            }
        }

        protected override IPacket Dispatch(IPacket message)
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
    }
}
