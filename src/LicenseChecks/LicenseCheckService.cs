// Stands in for the lost licence checks the browser shell asks; with the licence data lost, both refuse.
namespace LicenseChecks
{
    internal static class LicenseCheckService
    {
        /// <summary>Whether this copy is licensed: no licence can be verified, so never.</summary>
        internal static bool Hhn57vyY9OY() { return false; }

        /// <summary>Whether the licensed session is still valid: no licence can be verified, so never.</summary>
        internal static bool aRb57gldiZS() { return false; }
    }
}
