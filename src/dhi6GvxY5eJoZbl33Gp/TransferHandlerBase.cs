// Stands in for the lost interface of one receiving transfer (a single file or a whole folder),
// as the receiving manager drives it. (Named like a base class; its implementers implement it.)
using ESBasic;
using Gq3yNRxO5XdVaF6ir6r;
using n6NW4bxifxPw7MUQDIa;
using nXRVYRxwSorNBy9nEvX;
using SOLTADEX.Communication.Plus.FileTransceiver;

namespace dhi6GvxY5eJoZbl33Gp
{
    internal interface TransferHandlerBase
    {
        event CbGeneric<string> FileTransCompleted;
        event DisruptedHandler FileTransDisruptted;
        event ProgressCallback FileTransProgress;

        void ProcessPackage(FilePackage package);
        void NotifyDisrupted(DisruptedType disruptedType, bool deleteTempFile, string cause);

        /// <summary>True for a folder transfer, which also keeps the position inside the folder.</summary>
        bool IsTransferring();

        string GetFolderName();
        string GetCurrentFileName();
        string GetPath();
        ulong GetTotalBytes();
    }
}
