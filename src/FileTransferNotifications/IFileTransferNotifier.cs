using ESPlus.FileTransceiver;

namespace FileTransferNotifications
{
    // Own engine type, written from its callers: the sending side of file transfers.
    internal interface IFileTransferNotifier
    {
        void RegisterProject(TransferingProject project, SendingFileParas paras);
        TransferingProject FindTransferProject(string projectID);

        /// <summary>
        /// The receiver accepted: sending starts after the bytes it already holds.
        /// </summary>
        void ReportFileProgress(string projectID, ulong receivedCount, string disrupttedFileRelativePath, ulong disrupttedFileReceivedCount);

        void NotifyDisruption(string projectID, FileTransDisrupttedType disrupttedType, string cause);
        void NotifyFileFinished(string projectID);
    }
}
