using System;

namespace ESPlus.Application.FileTransfering
{
    // Own engine types, written from their callers: the bodies of the file transfer messages.
    public class BeginSendFileContract
    {
        public BeginSendFileContract()
        {
        }

        public BeginSendFileContract(string projectID, bool isFolder, string originPath, DateTime lastUpdateTime, ulong totalSize, string comment)
        {
            this.ProjectID = projectID;
            this.IsFolder = isFolder;
            this.OriginPath = originPath;
            this.LastUpdateTime = lastUpdateTime;
            this.TotalSize = totalSize;
            this.Comment = comment;
        }

        public string ProjectID { get; set; }
        public bool IsFolder { get; set; }
        public string OriginPath { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public ulong TotalSize { get; set; }
        public string Comment { get; set; }
    }

    public class RejectOrAcceptFileContract
    {
        public RejectOrAcceptFileContract()
        {
        }

        public RejectOrAcceptFileContract(string projectID, bool agree, string rejectCause, ulong receivedCount, string disrupttedFileRelativePath, ulong disrupttedFileReceivedCount)
        {
            this.ProjectID = projectID;
            this.Agree = agree;
            this.RejectCause = rejectCause;
            this.ReceivedCount = receivedCount;
            this.DisrupttedFileRelativePath = disrupttedFileRelativePath;
            this.DisrupttedFileReceivedCount = disrupttedFileReceivedCount;
        }

        public string ProjectID { get; set; }
        public bool Agree { get; set; }
        public string RejectCause { get; set; }

        /// <summary>
        /// Bytes the receiver already holds; the sender goes on from there.
        /// </summary>
        public ulong ReceivedCount { get; set; }

        public string DisrupttedFileRelativePath { get; set; }
        public ulong DisrupttedFileReceivedCount { get; set; }
    }

    public class CancelFileContract
    {
        public CancelFileContract()
        {
        }

        public CancelFileContract(string projectID, bool innerError, string cause)
        {
            this.ProjectID = projectID;
            this.InnerError = innerError;
            this.Cause = cause;
        }

        public string ProjectID { get; set; }
        public bool InnerError { get; set; }
        public string Cause { get; set; }
    }
}
