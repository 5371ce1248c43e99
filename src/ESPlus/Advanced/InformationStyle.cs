namespace ESPlus.Advanced
{
    // Own engine type, written from its callers: how a customize information reached the server.
    public enum InformationStyle
    {
        Common = 0,
        DirectByRapidEngine
    }
}
