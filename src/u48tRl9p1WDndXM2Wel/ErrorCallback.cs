// Stands in for the lost callback of an asynchronous query: the error (null on success), the
// reply bytes and the caller's state.
using System;

namespace u48tRl9p1WDndXM2Wel
{
    public delegate void ErrorCallback(Exception error, byte[] response, object state);
}
