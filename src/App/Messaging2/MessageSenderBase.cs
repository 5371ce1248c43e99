using System;
using System.Text;

using NBEA0BjvPc38JjRTvkK;
using ChannelProvider;
using PacketContract;
using jWHKAXjAxZvRtEph3G9;
using uRIdgTLYPVFGItpNCOC;
using Resources3;
using Bootstrap10;

namespace App.Messaging2
{
    /// <summary>
    /// Derived classes build and read the packets; this base adds the running number and the
    /// default receiver.
    /// </summary>
    internal abstract class MessageSenderBase : ClientContext, IChannelProvider
    {
        private int staticCount;

        protected MessageSenderBase()
        {
            this.staticCount = 0;
        }
        public abstract ChannelHandle GetChannel();
        public abstract IPacketContract OpenChannel222<T>(string userID,
            int messageType, T messageContent, string destUserID, int messageID) where T : class;
        public abstract T CreateChannel<T>(IPacketContract packet) where T : class, new();
        /// <summary>
        /// Running number from 1 up to int.MaxValue, then back to 1. After 2147483647 the next
        /// value is 1, so numbers repeat only after that many messages.
        /// </summary>
        private int GetCount()
        {
            ///保证唯一性
            int current;
            int next;
            do
            {
                current = this.staticCount;
                next = current == int.MaxValue ? 1 : current + 1;
            }
            while (System.Threading.Interlocked.CompareExchange(ref this.staticCount, next, current) != current);
            return next;
        }
        
        public IPacketContract CloseChannel(string userID, int messageType)
        {
            // No content is sent, and the receiver is a fixed string-table entry rather than a
            // user the caller names.
            IPacketContract ms = this.OpenChannel222<StartupInitializer>(userID, messageType, null, StringTable.GetString(152308), GetCount());
            return ms;
        }
        public IPacketContract BindChannel222<T>(string userID, int messageType, T messageContent) where T : class
        {
            return this.OpenChannel222<T>(userID, messageType, messageContent, StringTable.GetString(152308), GetCount());
        }
        public IPacketContract ConnectChannel222<T>(string userID, int messageType, T messageContent, string destUserID) where T : class
        {
            return this.OpenChannel222<T>(userID, messageType, messageContent, destUserID, GetCount());
        }
        public IPacketContract FindChannel222<T>(IMessageEnvelope message, T messageContent) where T : class
        {
            // Keeps the received MessageID instead of taking a new running number, so the reply
            // carries the number of the message it answers.
            IPacketContract ms = this.OpenChannel222<T>(message.UserID, message.MessageType, messageContent, message.DestUserID, message.MessageID);
            return ms;
        }
        public IMessageEnvelope Wrap(IMessageEnvelope message)
        {
            // The message must implement ICloneable, or this cast throws InvalidCastException. The
            // swap is applied to the clone, so the passed-in message is not changed here.
            IMessageEnvelope b = (IMessageEnvelope)message.Clone();
            b.UserID = message.DestUserID;
            b.DestUserID = message.UserID;
            return b;
        }
    }
}
