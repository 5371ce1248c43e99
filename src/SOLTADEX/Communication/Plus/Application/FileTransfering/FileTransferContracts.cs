using System;

namespace SOLTADEX.Communication.Plus.Application.FileTransfering
{
    // Own engine types: the renamed copy's names for the ESPlus file transfer contracts.
    public class BeginSendFileContract : ESPlus.Application.FileTransfering.BeginSendFileContract
    {
        public BeginSendFileContract()
        {
        }

        public BeginSendFileContract(string projectID, bool isFolder, string originPath, DateTime lastUpdateTime, ulong totalSize, string comment)
            : base(projectID, isFolder, originPath, lastUpdateTime, totalSize, comment)
        {
        }
    }

    public class RejectOrAcceptFileContract : ESPlus.Application.FileTransfering.RejectOrAcceptFileContract
    {
        public RejectOrAcceptFileContract()
        {
        }

        public RejectOrAcceptFileContract(string projectID, bool agree, string rejectCause, ulong receivedCount, string disrupttedFileRelativePath, ulong disrupttedFileReceivedCount)
            : base(projectID, agree, rejectCause, receivedCount, disrupttedFileRelativePath, disrupttedFileReceivedCount)
        {
        }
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
