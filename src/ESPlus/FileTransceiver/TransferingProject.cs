using System;

namespace ESPlus.FileTransceiver
{
    // Own engine type, written from its callers: one file (or folder) transfer between two users.
    public class TransferingProject
    {
        public TransferingProject(string projectID, bool isFolder, string originPath, DateTime originLastUpdateTime, string destUserID, string senderID, ulong totalSize, bool isSender, string comment)
        {
            this.ProjectID = projectID;
            this.IsFolder = isFolder;
            this.OriginPath = originPath;
            this.OriginLastUpdateTime = originLastUpdateTime;
            this.DestUserID = destUserID;
            this.SenderID = senderID;
            this.TotalSize = totalSize;
            this.IsSender = isSender;
            this.Comment = comment;
        }

        public string ProjectID { get; private set; }
        public bool IsFolder { get; private set; }
        public string OriginPath { get; private set; }
        public DateTime OriginLastUpdateTime { get; private set; }
        public string DestUserID { get; private set; }
        public string SenderID { get; private set; }
        public ulong TotalSize { get; private set; }
        public bool IsSender { get; private set; }
        public string Comment { get; private set; }

        /// <summary>
        /// Where the receiver saves the file.
        /// </summary>
        public string LocalSavePath { get; set; }

        public DateTime TimeStarted { get; set; }
        public bool IsTransfering { get; set; }
        public string RejectCause { get; private set; }

        /// <summary>
        /// For a folder, the relative path of the file the transfer stopped in.
        /// </summary>
        public string DisrupttedFileRelativePath { get; private set; }

        public void SetRejectCause(string cause)
        {
            this.RejectCause = cause;
        }

        public void SetRequireIfFolder(string relativePath)
        {
            if (this.IsFolder)
            {
                this.DisrupttedFileRelativePath = relativePath;
            }
        }
    }
}
