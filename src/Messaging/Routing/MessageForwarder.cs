using System;
using Sources;
using KeyRangeSource;
using ChannelModels;
using MessageRouting;
using Resources3;

namespace Messaging.Routing
{
    sealed class MessageForwarder : ChannelEvent
    {
        private IKeyRangeSource source;

        public MessageForwarder()
        {
            this.source = null;
        }

        public MessageForwarder(IKeyRangeSource a)
        {
            this.source = a;
        }

        public IKeyRangeSource Source
        {
            set
            {
                this.source = value;
            }
        }

        /// <summary>
        /// The source must be set, through a constructor or Source, before routing.
        /// </summary>
        public IPacket RouteMessage(IPacket a)
        {
            IMessageProcessor b = this.source.GetKeyRange(a.Header.MessageType);
            // No processor for this type; the error text carries the message type.
            if (b == null)
            {
                throw new Exception(string.Format(StringTable.GetString(199366), a.Header.MessageType));
            }
            else
            {
                return b.ProcessMessage(a);
            }
        }

        IPacket ChannelEvent.Resolve(IPacket a)
        {
            return this.RouteMessage(a);
        }
    }
}
