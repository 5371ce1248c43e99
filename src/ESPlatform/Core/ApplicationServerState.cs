namespace ESPlatform.Core
{
    // Own engine type, written from its callers: whether the platform assigns users to an
    // application server.
    public enum ApplicationServerState
    {
        Normal = 0,
        Frozen,
        Unavailable
    }
}
