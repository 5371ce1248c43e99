// Stands in for the lost interface of one receiving transfer (a single file or a whole folder),
// as FileTransferService.FileTransferManager drives it.
using ESBasic;
using ESPlus.FileTransceiver;

namespace JZU04GO5lP609rXbPTf
{
    internal interface FolderTransferTask
    {
        event CbGeneric<string> FileTransCompleted;
        event CbFileTransDisruptted FileTransDisruptted;
        event CbFileSendedProgress FileTransProgress;

        void ProcessPackage(FilePackage package);
        void NotifyDisrupted(FileTransDisrupttedType disrupttedType, bool deleteTempFile, string cause);
        FileTransferingProgress GetProgress();
        void Disconnect();

        /// <summary>True for a folder transfer, which also keeps the position inside the folder.</summary>
        bool IsRunning();

        string GetTempSavePath();
        string GetSavePath();
        ulong GetTransferredBytes();
        string GetParentFolderName();
    }
}
