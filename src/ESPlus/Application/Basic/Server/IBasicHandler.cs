namespace ESPlus.Application.Basic.Server
{
    // Own engine type, written from its callers: the application's logon check.
    public interface IBasicHandler
    {
        bool VerifyUser(string systemToken, string userID, string password, out string failureCause);
    }
}
