namespace ESFramework.Server
{
    // Own engine type, written from its callers: what a second logon with the same user ID does.
    public enum RelogonMode
    {
        ReplaceOld = 0,
        IgnoreNew
    }
}
