using Messaging14;
using System.Collections.Generic;
using System.Linq;

namespace Messaging.Filtering
{
    internal abstract partial class MessageFilterBase : ChannelEventArgs.IMessageFilter
    {
        private bool isEnabled;
        private IList<int> allowedTypes;
        private IList<int> blockedTypes;
        private FilterState currentState;

        protected abstract ChannelModels.IPacket OnAccepted(ChannelModels.IPacket p0);

        protected MessageFilterBase()
        {
            isEnabled = true;
            allowedTypes = new System.Collections.Generic.List<int>();
            blockedTypes = new System.Collections.Generic.List<int>();
            currentState = FilterState.All;
        }

        public ChannelModels.IPacket FilterOutgoing(ChannelModels.IPacket a)
        {
            // A disabled filter passes every packet through unchanged, whatever the state or
            // lists.
            if (!isEnabled)
            {
                return a;
            }
            // Only matched packets reach the handler, and the handler's result replaces the
            // packet.
            if (IsTypeMatched(a.Header.MessageType))
            {
                return OnAccepted(a);
            }
            return a;
        }

        public ChannelModels.IPacket FilterIncoming(ChannelModels.IPacket a)
        {
            if (!isEnabled)
            {
                return a;
            }
            if (IsTypeMatched(a.Header.MessageType))
            {
                return OnRejected(a);
            }
            return a;
        }

        /// <summary>
        /// All matches every type. WhiteList matches only listed types, so an empty allow list
        /// matches nothing. Any other state uses the block list: listed types don't match and all
        /// others do, so an empty block list matches everything.
        /// </summary>
        private bool IsTypeMatched(int messageType)
        {
            if (currentState == FilterState.All)
            {
                return true;
            }
            if (currentState == FilterState.WhiteList)
            {
                foreach (int current in allowedTypes)
                {
                    if (current == messageType)
                    {
                        return true;
                    }
                }
                return false;
            }
            foreach (int current in blockedTypes)
            {
                if (current == messageType)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        public IList<int> AllowedTypes
        {
            // Null becomes an empty list, so IsTypeMatched never reads a null list.
            set { allowedTypes = (value ?? new System.Collections.Generic.List<int>()); }
        }

        public FilterState CurrentState
        {
            get { return currentState; }
            set { currentState = value; }
        }

        public IList<int> BlockedTypes
        {
            set { blockedTypes = (value ?? new System.Collections.Generic.List<int>()); }
        }

        protected abstract ChannelModels.IPacket OnRejected(ChannelModels.IPacket p0);
    }
}
