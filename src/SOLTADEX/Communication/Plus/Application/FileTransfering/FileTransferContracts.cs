using System;

namespace SOLTADEX.Communication.Plus.Application.FileTransfering
{
    // Own engine types: the renamed copy's names for the ESPlus file transfer contracts.
    public class BeginSendFileContract : ESPlus.Application.FileTransfering.BeginSendFileContract
    {
        public BeginSendFileContract()
        {
        }

        // The renamed copy's callers give the arguments in this order.
        public BeginSendFileContract(string originPath, bool isFolder, ulong totalSize, DateTime lastUpdateTime, string comment, string projectID)
            : base(projectID, isFolder, originPath, lastUpdateTime, totalSize, comment)
        {
        }
    }

    public class RejectOrAcceptFileContract : ESPlus.Application.FileTransfering.RejectOrAcceptFileContract
    {
        public RejectOrAcceptFileContract()
        {
        }

        public RejectOrAcceptFileContract(string projectID, bool agree, ulong receivedCount, string rejectCause)
            : base(projectID, agree, rejectCause, receivedCount, null, 0)
        {
        }

        // A resumed folder transfer also names the file it stopped in, the bytes of it received and its length.
        public RejectOrAcceptFileContract(string projectID, bool agree, ulong receivedCount, string rejectCause, string disrupttedFileRelativePath, ulong disrupttedFileReceivedCount, ulong disrupttedFileSize)
            : base(projectID, agree, rejectCause, receivedCount, disrupttedFileRelativePath, disrupttedFileReceivedCount)
        {
            this.DisrupttedFileSize = disrupttedFileSize;
        }

        public ulong DisrupttedFileSize { get; set; }
    }

    public class CancelFileContract : ESPlus.Application.FileTransfering.CancelFileContract
    {
        public CancelFileContract()
        {
        }

        public CancelFileContract(string projectID, bool innerError, string cause)
            : base(projectID, innerError, cause)
        {
        }
    }
}
