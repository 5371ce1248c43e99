using System;
using System.Threading;
using ChannelModels;
using Messaging14;
using Modes;
using PacketFactories;
using Resources3;
using Sessions5;
using UQ3MwrPnN12MYDxrfeO;
using UZHUfqT97Y8YbB7OnIs;

namespace Messaging.Transport
{
    internal abstract class MessageDispatcherBase : ChannelCodec, IPacketFactory
    {
        private int messageIdCounter;

        protected MessageDispatcherBase()
        {
            messageIdCounter = 0;
        }

        public abstract ClientKind GetConfig();

        public abstract IPacket Register222<TContent>(string userID, int messageType, TContent contentObj, string destUser, int messageID) where TContent : class;

        public abstract TResult Create<TResult>(IPacket message) where TResult : class, new();

        /// <summary>
        /// Message IDs start at 1, because the counter begins at 0 and is incremented before it is
        /// read.
        /// </summary>
        private int NextMessageId()
        {
            // Resetting at int.MaxValue keeps IDs positive: the ID after 2147483647 is 1 again,
            // not int.MinValue.
            int current;
            int next;
            do
            {
                current = Volatile.Read(ref messageIdCounter);
                next = current == int.MaxValue ? 1 : current + 1;
            }
            while (Interlocked.CompareExchange(ref messageIdCounter, next, current) != current);
            return next;
        }

        public IPacket Find(string userID, int messageType)
        {
            // The packet carries no content and goes to the default recipient from the string
            // table.
            IPacket packet = this.Register222<DefaultPayload>(userID, messageType, null, StringTable.GetString(152308), this.NextMessageId());
            return packet;
        }

        public IPacket Resolve222<TContent>(string userID, int messageType, TContent contentObj) where TContent : class
        {
            return this.Register222<TContent>(userID, messageType, contentObj, StringTable.GetString(152308), this.NextMessageId());
        }

        public IPacket Bind222<TContent>(string userID, int messageType, TContent contentObj, string destUser) where TContent : class
        {
            return this.Register222<TContent>(userID, messageType, contentObj, destUser, this.NextMessageId());
        }

        public IPacket Attach222<TContent>(IMessage head, TContent contentObj) where TContent : class
        {
            // This reuses the header's own message ID instead of drawing a new one, so the packet
            // keeps the ID of the message it answers.
            IPacket result = this.Register222<TContent>(head.UserID, head.MessageType, contentObj, head.DestUserID, head.MessageID);
            return result;
        }

        public IMessage Normalize(IMessage oldHead)
        {
            // The clone leaves the caller's header unchanged. The header must implement
            // ICloneable, or this cast throws InvalidCastException.
            IMessage newHead = (IMessage)oldHead.Clone();
            newHead.UserID = oldHead.DestUserID;
            newHead.DestUserID = oldHead.UserID;
            return newHead;
        }
    }
}

namespace Messaging.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false)]
    internal class RoutingAttribute : Attribute
    {
        private ConverterHandle routeTarget;

        /// <summary>
        /// Without an argument, the route target stays at its default value.
        /// </summary>
        public RoutingAttribute()
        {
            this.routeTarget = default(ConverterHandle);
        }

        public RoutingAttribute(ConverterHandle messageType)
        {
            this.routeTarget = messageType;
        }

        public ConverterHandle GetRouteTarget()
        {
            return this.routeTarget;
        }

        public void SetRouteTarget(ConverterHandle valueP)
        {
            this.routeTarget = valueP;
        }
    }
}
