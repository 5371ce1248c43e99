namespace SOLTADEX.Passive
{
    /// <summary>
    /// State of a connector's link to its owner's device.
    /// </summary>
    public enum ConnectionState
    {
        Disconnected,
        Connecting,
        ConnectingTarget,
        Connected,
    }
}
