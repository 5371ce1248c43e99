// Stands in for the lost default user check of the multimedia server: with no verifier supplied
// by the application, every user ID and password is accepted.
using SOLTADEX.Server;

namespace UserAuthentication2
{
    internal class DefaultUserVerifier : IUserVerifier
    {
        public bool VerifyUser(string userID, string password)
        {
            return true;
        }
    }
}
