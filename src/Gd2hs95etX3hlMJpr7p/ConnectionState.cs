namespace Gd2hs95etX3hlMJpr7p
{
    // Own engine type, written from its callers: whether a server-side connection has logged on.
    // A new connection is Free (None), which is the same as NotLogon.
    public enum ConnectionState
    {
        NotLogon = 0,
        Free = 0,
        None = 0,
        Verified = 1
    }
}
