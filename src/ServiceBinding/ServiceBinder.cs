using System;

using ESBasic.Loggers;
using ChannelEvents;
using ChannelHost;
using ChannelModels;
using EventHandling;
using Sources;

namespace ServiceBinding
{
    /// <summary>
    /// Routes a packet through the handler's response step, then the channel event's Resolve, then
    /// the handler's request step.
    /// </summary>
    internal sealed class ServiceBinder : IChannelHost
    {
        private IAgileLogger logger;
        private ChannelEvent channelEvent;
        private IMessageHandler handler;

        /// <summary>
        /// channelEvent stays null until SetEvent is called. Until then Route ends in the catch and
        /// returns null.
        /// </summary>
        public ServiceBinder()
        {
            logger = new EmptyAgileLogger();
            handler = new EventBroker();
        }

        public ServiceBinder( ChannelEvent _channelEvent, IMessageHandler _handler )
        {
            logger = new EmptyAgileLogger();
            handler = new EventBroker();
            channelEvent = _channelEvent;

            SetChannelConfig( _handler );
        }

        public ESBasic.Loggers.IAgileLogger EsfLogger
        {
            set
            {
                // A null value is ignored, so logger is never null.
                if ( value != null )
                {
                    logger = value;
                }
            }
        }

        public void SetEvent( ChannelEvent _channelEvent )
        {
            channelEvent = _channelEvent;
        }

        public IMessageHandler GetChannelConfig()
        {
            return handler;
        }

        public void SetChannelConfig( IMessageHandler _handler )
        {
            // A null handler falls back to a new EventBroker, so Route always has one.
            handler = _handler ?? new EventBroker();
        }

        public IPacket Route( IPacket packet )
        {
            try
            {
                IPacket response = handler.HandleResponse( packet );
                // A null at either stage stops the chain. It returns the same null as a caught
                // exception.
                if ( response == null )
                {
                    return null;
                }

                IPacket resolved = channelEvent.Resolve( response );
                if ( resolved == null )
                {
                    return null;
                }

                return handler.HandleRequest( resolved );
            }
            catch ( Exception e )
            {
                logger.Log( e, string.Format( "CreateCloneWithAttribute {0} Exception", packet.ToString() ), ErrorLevel.High );
                return null;
            }
        }
    }
}
