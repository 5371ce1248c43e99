// Stands in for the lost update verdict of the version check; the server's reply carries it as a number.
namespace VeldeLia.Updater
{
    public enum UpdateHState
    {
        LastVersion,
        HasNewVersion,
        MustUpdate
    }
}
