// Stands in for the lost channel host the server engine installs once its cut-off date has
// passed: it answers nothing and drops every message, so an expired server serves no client.
using ChannelEvents;
using ChannelHost;
using ChannelModels;
using ESBasic.Loggers;
using Sources;

namespace wAwV5tZi2Ko9lg2Ka5b
{
    internal class jtvGvoZVNWg1wq0XFRw : IChannelHost
    {
        private IMessageHandler channelConfig;

        public IAgileLogger EsfLogger
        {
            set { }
        }

        public IPacket Route(IPacket message)
        {
            return null;
        }

        public IMessageHandler GetChannelConfig()
        {
            return this.channelConfig;
        }

        public void SetChannelConfig(IMessageHandler value)
        {
            this.channelConfig = value;
        }

        public void SetEvent(ChannelEvent value)
        {
        }
    }
}
