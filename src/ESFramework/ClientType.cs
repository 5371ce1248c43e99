namespace ESFramework
{
    // Own engine type, written from its callers: the kind of client that sent a message header.
    public enum ClientType
    {
        DotNET = 0
    }
}
