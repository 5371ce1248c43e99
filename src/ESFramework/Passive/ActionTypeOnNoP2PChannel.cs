namespace ESFramework.Passive
{
    // Own engine type, written from its callers: what a P2P send does when no P2P channel exists.
    public enum ActionTypeOnNoP2PChannel
    {
        TransferByServer = 0,
        Discard
    }
}
