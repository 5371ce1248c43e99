namespace ESFramework.Server
{
    // Own engine type, written from its callers: why the server dropped a connection.
    public enum DisconnectedType
    {
        NetworkInterrupted = 0,
        InvalidMessage,
        HeartBeatTimeout,
        BeingPushedOut,
        BeingKickedOut,
        ServerClosed
    }
}
