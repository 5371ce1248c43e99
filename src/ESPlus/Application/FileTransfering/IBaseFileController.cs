using ESBasic;
using ESPlus.FileTransceiver;

namespace ESPlus.Application.FileTransfering
{
    // Own engine type, written from its callers: sends a user's file to another user, and lets
    // the application accept or reject the files it is offered.
    public delegate void CbFileRequestReceived(string projectID, string senderID, string fileName, ulong totalSize, ResumedProjectItem resumedItem, string comment);

    public interface IBaseFileController
    {
        /// <summary>
        /// Another user offers a file; answer with BeginReceiveFile or RejectFile.
        /// </summary>
        event CbFileRequestReceived FileRequestReceived;

        /// <summary>
        /// The receiver answered an offer (true: accepted).
        /// </summary>
        event CbGeneric<TransferingProject, bool> FileResponseReceived;

        IFileTransferingEvents FileTransferingEvents { get; }

        /// <summary>
        /// A transfer this end sends, or is offered or receives; null when there is none.
        /// </summary>
        TransferingProject GetTransferingProject(string projectID);

        void BeginSendFile(string accepterID, string filePath, string comment, SendingFileParas paras, out string projectID);
        void BeginReceiveFile(string projectID, string savePath);
        void RejectFile(string projectID, string cause);
        void CancelSending(string projectID, string cause);
        void CancelReceiving(string projectID, string cause);
    }
}
