// Stands in for the lost maker of file-transfer ids: unique per call, prefixed with the user.
using System;

namespace TokenGeneration
{
    internal static class TokenFactory
    {
        public static object CreateToken(string userID)
        {
            return userID + "-" + Guid.NewGuid().ToString("N");
        }
    }
}
