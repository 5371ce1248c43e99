// Stands in for the lost callback that receives the reply to a request: the error (null on
// success), the reply packet and the caller's state.
using System;
using ChannelModels;

namespace Targets
{
    internal delegate void NotificationTarget(Exception error, IPacket response, object state);
}
