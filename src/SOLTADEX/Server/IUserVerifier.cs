namespace SOLTADEX.Server
{
    /// <summary>
    /// Returns true when the given user ID and password are accepted.
    /// </summary>
    public interface IUserVerifier
    {
        bool VerifyUser(string userID, string password);
    }
}
