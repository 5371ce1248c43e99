namespace ESFramework.Core
{
    // Own engine type, written from its callers: the transport a P2P channel runs on.
    public enum ProtocolType
    {
        TCP = 0,
        UDP
    }
}
