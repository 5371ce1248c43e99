using System;
using System.Collections.Generic;

using Messaging.Relays;
using PacketContract;

namespace Messaging2
{
    /// <summary>
    /// Base filter that hands messages to the derived processing only when their type code passes the configured mode.
    /// </summary>
    internal abstract partial class MessageFilterBase : IRelayFilter
    {
        private bool enabled;
        private IList<int> includedCodes;
        private IList<int> excludedCodes;
        private FilterMode mode;

        /// <summary>
        /// A new filter is enabled in All mode, so every message reaches processing until the mode
        /// or code lists are changed.
        /// </summary>
        protected MessageFilterBase()
        {
            this.enabled = true;
            this.includedCodes = new List<int>();
            this.excludedCodes = new List<int>();
            this.mode = FilterMode.All;
        }

        protected abstract IPacketContract ProcessIncoming(IPacketContract message);

        protected abstract IPacketContract ProcessOutgoing(IPacketContract message);

        public IPacketContract Filter(IPacketContract message)
        {
            // Disabled filters and non-matching types return the same message unchanged, without
            // calling the derived processing.
            if (this.enabled && this.IsMatch(message.Header.MessageType))
            {
                return this.ProcessIncoming(message);
            }

            return message;
        }

        public IPacketContract FilterInverse(IPacketContract message)
        {
            if (this.enabled && this.IsMatch(message.Header.MessageType))
            {
                return this.ProcessOutgoing(message);
            }

            return message;
        }

        /// <summary>
        /// Relay outgoing traffic goes through Filter and so ProcessIncoming, while relay incoming
        /// traffic goes through ProcessOutgoing; keep this pairing when editing.
        /// </summary>
        IPacketContract IRelayFilter.FilterRelayOutgoing(IPacketContract message)
        {
            return this.Filter(message);
        }

        IPacketContract IRelayFilter.FilterRelayIncoming(IPacketContract message)
        {
            return this.FilterInverse(message);
        }

        /// <summary>
        /// Only the list for the current mode is consulted. Include with an empty list matches
        /// nothing, and Exclude with an empty list matches everything.
        /// </summary>
        private bool IsMatch(int messageType)
        {
            if (this.mode == FilterMode.All)
            {
                return true;
            }

            if (this.mode == FilterMode.Include)
            {
                return this.includedCodes.Contains(messageType);
            }

            return !this.excludedCodes.Contains(messageType);
        }

        public bool IsEnabled()
        {
            return this.enabled;
        }

        public void SetEnabled(bool value)
        {
            this.enabled = value;
        }

        public void SetIncludedCodes(IList<int> codes)
        {
            // Null becomes an empty list; a non-null list is kept by reference, so later caller
            // changes affect matching.
            this.includedCodes = codes ?? new List<int>();
        }

        public FilterMode GetMode()
        {
            return this.mode;
        }

        public void SetMode(FilterMode value)
        {
            this.mode = value;
        }

        public void SetExcludedCodes(IList<int> codes)
        {
            this.excludedCodes = codes ?? new List<int>();
        }
    }
}
