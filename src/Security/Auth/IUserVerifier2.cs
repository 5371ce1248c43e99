namespace Security.Auth
{
    // Own engine type, written from its callers: checks a multimedia client's logon.
    internal interface IUserVerifier2
    {
        bool VerifyUser(string userID, string loginID, string password, out string error);
    }
}
