// Stands in for the lost default logon check of the server engine: with no verifier supplied by
// the application, every logon is accepted.
using Security.Auth;

namespace UserAuthentication
{
    internal class UserVerifier : IUserVerifier2
    {
        public bool VerifyUser(string userID, string loginID, string password, out string error)
        {
            error = null;
            return true;
        }
    }
}
