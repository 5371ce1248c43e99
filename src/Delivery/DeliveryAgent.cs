using System;
using ESBasic.Loggers;
using LoggerBinding;
using PacketContract;
using PacketRelay;
using ValueObserver;

namespace Delivery
{
    // Own engine type, written from its callers: what a transport hands each received message to.
    // The message passes the subscription hub, then the relay (which finds its handler); the
    // handler's answer is returned for the transport to send back.
    internal class DeliveryAgent : ILoggerBinding
    {
        private IPacketRelay relay;
        private IValueObserver hub;
        private IAgileLogger logger = new EmptyAgileLogger();

        public DeliveryAgent(IPacketRelay relay, IValueObserver hub)
        {
            this.relay = relay;
            this.hub = hub;
        }

        public void SetLogger(IAgileLogger value)
        {
            this.logger = value ?? new EmptyAgileLogger();
        }

        public IValueObserver GetConfig()
        {
            return this.hub;
        }

        public void SetConfig(IValueObserver value)
        {
            this.hub = value;
        }

        public void SetRelay(IPacketRelay value)
        {
            this.relay = value;
        }

        public IPacketContract Relay(IPacketContract message)
        {
            try
            {
                IPacketContract filtered = this.hub == null ? message : this.hub.Filter(message);
                if (filtered == null || this.relay == null)
                {
                    return null;
                }
                IPacketContract answer = this.relay.Forward(filtered);
                if (answer != null && this.hub != null)
                {
                    answer = this.hub.Transform(answer);
                }
                return answer;
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, "Handling message type " + message.Header.MessageType + " failed.", ErrorLevel.Standard);
                return null;
            }
        }
    }
}
