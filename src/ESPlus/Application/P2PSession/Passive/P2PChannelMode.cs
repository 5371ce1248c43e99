namespace ESPlus.Application.P2PSession.Passive
{
    /// <summary>
    /// Values follow declaration order: TcpAndUdp is 0 and None is 3, so reordering changes them.
    /// </summary>
    public enum P2PChannelMode
    {
        TcpAndUdp,
        Tcp,
        Udp,
        None
    }
}
