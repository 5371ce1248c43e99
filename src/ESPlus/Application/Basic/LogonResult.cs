namespace ESPlus.Application.Basic
{
    // Own engine type, written from its callers: the outcome of a logon request.
    public enum LogonResult
    {
        Succeed = 0,
        Failed,
        HadLoggedOn,
        VersionMismatched
    }
}
