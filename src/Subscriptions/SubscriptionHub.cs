using System.Collections.Generic;
using ChannelMonitor;
using ESBasic;
using Messaging.Relays;
using PacketContract;
using ValueObserver;

namespace Subscriptions
{
    // Own engine type, written from its callers: the hooks every message passes. Incoming messages
    // go through the receive monitor and the relay filter, then to the subscribed observers;
    // outgoing messages go through the send monitor and the relay filter.
    internal class SubscriptionHub : IValueObserver
    {
        private IRelayFilter relayFilter;
        private IChannelMonitor receiveMonitor;
        private IChannelMonitor sendMonitor;
        private readonly List<CbGeneric<IPacketContract>> observers = new List<CbGeneric<IPacketContract>>();

        public void Observer(IRelayFilter filter)
        {
            this.relayFilter = filter;
        }

        public void OnReceived(IChannelMonitor monitor)
        {
            this.receiveMonitor = monitor;
        }

        public void OnFailed(IChannelMonitor monitor)
        {
            this.sendMonitor = monitor;
        }

        public IPacketContract Transform(IPacketContract message)
        {
            if (message == null)
            {
                return null;
            }
            IChannelMonitor monitor = this.sendMonitor;
            if (monitor != null && !monitor.Unwatch(message))
            {
                return null;
            }
            IRelayFilter filter = this.relayFilter;
            return filter == null ? message : filter.FilterRelayOutgoing(message);
        }

        public IPacketContract Filter(IPacketContract message)
        {
            if (message == null)
            {
                return null;
            }
            IChannelMonitor monitor = this.receiveMonitor;
            if (monitor != null && !monitor.Watch(message))
            {
                return null;
            }
            IRelayFilter filter = this.relayFilter;
            IPacketContract result = filter == null ? message : filter.FilterRelayIncoming(message);
            if (result != null)
            {
                CbGeneric<IPacketContract>[] list;
                lock (this.observers)
                {
                    list = this.observers.ToArray();
                }
                foreach (CbGeneric<IPacketContract> observer in list)
                {
                    observer(result);
                }
            }
            return result;
        }

        public void AddObserver(CbGeneric<IPacketContract> observer)
        {
            lock (this.observers)
            {
                this.observers.Add(observer);
            }
        }

        public void RemoveObserver(CbGeneric<IPacketContract> observer)
        {
            lock (this.observers)
            {
                this.observers.Remove(observer);
            }
        }
    }
}
