// Stands in for the lost progress callback of a file transfer: the transfer's id, its total and
// the bytes transferred so far.
namespace nXRVYRxwSorNBy9nEvX
{
    public delegate void ProgressCallback(string projectID, ulong total, ulong transfered);
}
