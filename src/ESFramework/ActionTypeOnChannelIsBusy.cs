namespace ESFramework
{
    // Own engine type, written from its callers: what a send does when the channel is still busy.
    public enum ActionTypeOnChannelIsBusy
    {
        Continue = 0,
        Discard = 1
    }
}
