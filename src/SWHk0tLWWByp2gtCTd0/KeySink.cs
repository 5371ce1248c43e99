using Catalog;
using ESFramework;
using HXsWGlLHpKXJIKuvPgM;
using Messaging7;
using PacketContract;

namespace SWHk0tLWWByp2gtCTd0
{
    // Own engine type, written from its callers: the client's receiving end (see KeySinkBase); a
    // message goes to the first handler that takes its type.
    internal class KeySink : KeySinkBase<IPacketContract>, IMessageHandler
    {
        private readonly IMessageHandler[] handlers;
        private readonly ResponseTracker tracker;
        private Channel2 sender;

        public KeySink(IMessageHandler[] handlers, ResponseTracker tracker)
        {
            this.handlers = handlers ?? new IMessageHandler[0];
            this.tracker = tracker;
        }

        public void SetSender(Channel2 value) { this.sender = value; }

        protected override int MessageTypeOf(IPacketContract message) { return message.Header.MessageType; }

        protected override bool PushResponse(IPacketContract message)
        {
            if (this.tracker == null)
            {
                return false;
            }
            this.tracker.PushResponse(message);
            return true;
        }

        protected override void SendBack(IPacketContract answer)
        {
            if (this.sender != null)
            {
                this.sender.Send(answer, false, ActionTypeOnChannelIsBusy.Continue);
            }
        }

        protected override IPacketContract Dispatch(IPacketContract message)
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
    }
}
