using System;

namespace Licensing4
{
    // Own licence type, written from its callers. This build carries no licence for the
    // multimedia components, so every check refuses.
    internal static class LicenseGuard
    {
        /// <summary>
        /// Throws: there is no active licence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RequireActiveLicense(bool serverSide)
        {
            throw new InvalidOperationException("No active licence for the multimedia components.");
        }

        /// <summary>
        /// False: there is no licence token to match.
        /// </summary>
        public static bool MatchesExpectedToken()
        {
            return false;
        }

        /// <summary>
        /// Throws: there is no licence to build an authorization from.
        /// </summary>
        public static SOLTADEX.Authorization BuildAuthorization()
        {
            throw new InvalidOperationException("No active licence for the multimedia components.");
        }
    }
}
