namespace ESPlus.Application
{
    // Own engine type, written from its callers: completion callback of an asynchronous send.
    public delegate void ResultHandler(bool succeed, object state);
}
