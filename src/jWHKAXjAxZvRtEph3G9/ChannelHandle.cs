namespace jWHKAXjAxZvRtEph3G9
{
    // Own engine type, written from its callers: which transport or codec a factory builds.
    // Default and Tcp are the same value: the binary header + body contract over TCP.
    public enum ChannelHandle
    {
        Default = 0,
        Tcp = 0,
        Client,
        P2PClient,
        TCPClient,
        Text,
        Compact,
        Xml
    }
}
