using System;

namespace ESPlus.Application
{
    // Own engine type, written from its callers: completion callback of an asynchronous query;
    // error is null on success.
    public delegate void CallbackHandler(Exception error, byte[] response, object tag);
}
