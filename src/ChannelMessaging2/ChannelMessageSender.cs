namespace ChannelMessaging2
{
    using ESBasic;
    using ESBasic.Loggers;
    using ESFramework;
    using GroupMessaging3;
    using Messaging10;
    using PacketContract;
    using Resources3;
    using System;
    using System.Collections.Generic;
	using System.Runtime.CompilerServices;

    /// <summary>
    /// Sends messages as group messages under the channel name. SetSession, SetLogger and
    /// SetChannelName must all be called before any send.
    /// </summary>
    internal class ChannelMessageSender : UserMessageSender
    {
        private object groupMessenger;
        protected object logger2;
        private object channelName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetSession(IGroupMessenger value)
        {
            this.groupMessenger = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLogger(IAgileLogger value)
        {
            this.logger2 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public string GetChannelName()
        {
            return (string)this.channelName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetChannelName(string value)
        {
            this.channelName = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RouteUndelivered(IPacketContract message, IEnumerable<string> receivers, bool post, ActionTypeOnChannelIsBusy actionTypeWhenChannelIsBusy)
        {
            // Failures are logged at High level and swallowed. The caller gets no sign that any
            // receiver missed the message.
            try
            {
                ((IGroupMessenger)this.groupMessenger).SendGroupMessage((string)this.channelName, message, receivers, post, actionTypeWhenChannelIsBusy);
            }
            catch (Exception exception)
            {
                ((IAgileLogger)this.logger2).Log(exception, string.Format(StringTable.GetString(218850), message.Header.MessageType), ErrorLevel.High);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool RouteUndelivered(IPacketContract message, string receiver, bool post, ActionTypeOnChannelIsBusy actionTypeWhenChannelIsBusy)
        {
            try
            {
                // Returns the messenger's own result. An exception is logged with the message type
                // and receiver, then reported as false.
                return ((IGroupMessenger)this.groupMessenger).TrySendGroupMessage((string)this.channelName, message, receiver, post, actionTypeWhenChannelIsBusy);
            }
            catch (Exception exception)
            {
                ((IAgileLogger)this.logger2).Log(exception, string.Format(StringTable.GetString(219012), message.Header.MessageType, receiver), ErrorLevel.High);
                return false;
            }
        }
    }
}
