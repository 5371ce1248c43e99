// Stands in for the lost contract of a channel's message codec: it tells how the channel's
// contracts are encoded (implemented by MessageDispatcherBase and its subclasses).
using Modes;

namespace Sessions5
{
    internal interface ChannelCodec
    {
        ClientKind GetConfig();
    }
}
