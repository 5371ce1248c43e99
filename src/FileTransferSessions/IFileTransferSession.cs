using ESPlus.FileTransceiver;

namespace FileTransferSessions
{
    // Own engine type, written from its callers: the receiving side of file transfers.
    internal interface IFileTransferSession
    {
        /// <summary>
        /// An offered transfer, waiting for the application to accept or reject it.
        /// </summary>
        void AddReceivingProject(TransferingProject project);
        void RemoveReceivingProject(string projectID);
        TransferingProject GetReceivingProject(string projectID);
        ResumedProjectItem GetResumedItem(TransferingProject project);

        /// <summary>
        /// Starts receiving an accepted transfer (resuming it when resumedItem is not null).
        /// </summary>
        void RegisterProject(TransferingProject project, ResumedProjectItem resumedItem);

        void UpdatePackage(string projectID, FilePackage package);
        void DisruptProject(string projectID, FileTransDisrupttedType disrupttedType, string cause);
        TransferingProject FindProject(string projectID);
    }
}
