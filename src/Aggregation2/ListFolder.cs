using System.Collections.Generic;
using Messaging.Relays;
using PacketContract;

namespace Aggregation2
{
    internal sealed class ListFolder : IRelayFilter
    {
        private IList<IRelayFilter> pro = new List<IRelayFilter>();

        public void SetItems(IList<IRelayFilter> filters)
        {
            if (filters == null)
            {
                this.pro = new List<IRelayFilter>();
            }
            else
            {
                this.pro = filters;
            }
        }

        public IPacketContract FilterRelayIncoming(IPacketContract packet)
        {
            // A null packet returns null without calling any filter.
            IPacketContract result = null;

            if (null == packet)
            {
                return result;
            }

            result = packet;
            // Each filter receives the previous filter's result, first to last.
            for (int i = 0; i < this.pro.Count; i++)
            {
                result = this.pro[i].FilterRelayIncoming(result);
            }

            return result;
        }

        public IPacketContract FilterRelayOutgoing(IPacketContract packet)
        {
            IPacketContract result = null;

            if (null == packet)
            {
                return result;
            }

            result = packet;
            // Outgoing runs in reverse so layers unwrap in mirror order: with filters A, B,
            // incoming is B(A(p)) and outgoing is A(B(p)).
            for (int i = this.pro.Count - 1; i >= 0; i--)
            {
                result = this.pro[i].FilterRelayOutgoing(result);
            }

            return result;
        }
    }
}
