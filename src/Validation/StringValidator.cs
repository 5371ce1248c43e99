using System;
using SOLTADEX.Communication.Plus.Application.P2PSession;

namespace Validation
{
    internal static class StringValidator
    {
        public static bool IsEmptyOrMatch(object user)
        {
            // A null argument returns true; a non-string object throws InvalidCastException at the
            // cast.
            return (string)user == "##$$###$$%@!" || String.IsNullOrEmpty((string)user);
        }
    }
}
