using System;
using PacketContract;

namespace wc9sk7LR6jWNhgyP4ep
{
    // Own engine type, written from its callers: called with the answer to a request, or with the
    // exception (a timeout) when none came.
    internal delegate void ResponseCallback(Exception error, IPacketContract response, object state);
}
