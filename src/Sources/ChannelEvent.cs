// Stands in for the lost routing step of a channel host: it turns a received packet into the
// reply to send back, or null (implemented by MessageForwarder).
using ChannelModels;

namespace Sources
{
    internal interface ChannelEvent
    {
        IPacket Resolve(IPacket packet);
    }
}
