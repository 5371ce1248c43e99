using System.Collections.Generic;
using ChannelMonitor;
using PacketContract;

namespace Filtering2
{
    /// <summary>
    /// Accepts a packet only if every child accepts it. The first refusal ends the check, so later
    /// children never see that packet.
    /// </summary>
    internal sealed class CompositeFilter : IChannelMonitor
    {
        private IList<IChannelMonitor> children = new List<IChannelMonitor>();
        private bool active = true;

        public void SetChildren(IList<IChannelMonitor> monitors)
        {
            // Null becomes an empty list, so every packet passes. A non-null list is kept by
            // reference, so the caller's later edits change filtering.
            if (monitors == null)
            {
                this.children = new List<IChannelMonitor>();
            }
            else
            {
                this.children = monitors;
            }
        }

        public void SetActive(bool r)
        {
            this.active = r;
        }

        public bool GetActive()
        {
            return this.active;
        }

        public bool Watch(IPacketContract packet)
        {
            // While inactive, every packet passes and no child is consulted.
            if (!this.active)
            {
                return true;
            }

            foreach (IChannelMonitor monitor in this.children)
            {           
                if (!monitor.Watch(packet)) 
                {                 
                    return false;
                }
            }

            return true;
        }

        public bool Unwatch(IPacketContract packet)
        {
            if (!this.active)
            {
                return true;
            }

            foreach (IChannelMonitor monitor in this.children)
            {
                if (!monitor.Unwatch(packet)) 
                {                    
                    return false;
                }
            }

            return true;
        }
    }
}
