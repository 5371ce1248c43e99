namespace ESPlus.FileTransceiver
{
    /// <summary>
    /// Values follow declaration order, so a member inserted mid-list shifts every later value.
    /// </summary>
    public enum FileTransDisrupttedType
    {
        RejectAccepting,
        ActiveCancel,
        DestCancel,
        DestOffline,
        ReliableP2PChannelClosed,
        SelfOffline,
        InnerError,
        DestInnerError,
        NetworkSpeedSlow,
        OpponentCanceled = DestCancel
    }
}
