namespace SOLTADEX.Communication.Plus.Application.Basic
{
    // Own engine type, the renamed copy's twin of ESPlus.Application.Basic.LogonResult.
    public enum LogonResult
    {
        Succeed = 0,
        Failed,
        HadLoggedOn,
        VersionMismatched
    }
}
