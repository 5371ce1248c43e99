namespace Broadcasting
{
    /// <summary>
    /// Route of a group broadcast: through the server only, over P2P channels only, or P2P first
    /// with the server for members without a P2P channel. ByServer and TransferByServer name the
    /// server route, Auto the P2P-first route.
    /// </summary>
    public enum BroadcastMode
    {
        ServerOnly,
        P2POnly,
        P2PFirst,
        ByServer = ServerOnly,
        TransferByServer = ServerOnly,
        Auto = P2PFirst,
    }
}
