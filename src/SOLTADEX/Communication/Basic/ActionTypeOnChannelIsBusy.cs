namespace SOLTADEX.Communication.Basic
{
    // Own engine type, the renamed copy's twin of ESFramework.ActionTypeOnChannelIsBusy.
    public enum ActionTypeOnChannelIsBusy
    {
        Continue = 0,
        Discard = 1
    }
}
