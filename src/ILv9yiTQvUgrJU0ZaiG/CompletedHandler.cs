// Stands in for the lost callback raised when a file transfer has finished.
namespace ILv9yiTQvUgrJU0ZaiG
{
    public delegate void CompletedHandler(string projectID);
}
