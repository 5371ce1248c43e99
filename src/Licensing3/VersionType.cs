// Stands in for the lost enum of the licensed edition that Licensing3.LicenseState records; only
// the free edition is named by the code.
namespace Licensing3
{
    internal enum VersionType
    {
        Free
    }
}
