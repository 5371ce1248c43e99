using jWHKAXjAxZvRtEph3G9;

namespace NBEA0BjvPc38JjRTvkK
{
    // Own engine type, written from its callers: a message codec a transport is given.
    internal interface ClientContext
    {
        ChannelHandle GetChannel();
    }
}
