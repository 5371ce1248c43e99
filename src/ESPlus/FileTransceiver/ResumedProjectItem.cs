using System;

namespace ESPlus.FileTransceiver
{
    // Own engine type, written from its callers: what is kept of an interrupted receiving
    // transfer so that it can be resumed.
    [Serializable]
    public class ResumedProjectItem
    {
        public ResumedProjectItem()
        {
        }

        public ResumedProjectItem(string senderID, string originPath, ulong originSize, DateTime originLastUpdateTime, string localTempFileSavePath, string localSavePath, ulong receivedCount)
        {
            this.SenderID = senderID;
            this.OriginPath = originPath;
            this.OriginSize = originSize;
            this.OriginLastUpdateTime = originLastUpdateTime;
            this.LocalTempFileSavePath = localTempFileSavePath;
            this.LocalSavePath = localSavePath;
            this.ReceivedCount = receivedCount;
            this.DisrupttedTime = DateTime.Now;
        }

        public ResumedProjectItem(string senderID, string originPath, ulong originSize, DateTime originLastUpdateTime, string localTempFileSavePath, string localSavePath, ulong receivedCount, string disrupttedFileRelativePath, ulong disrupttedFileSize, ulong disrupttedFileReceivedCount)
            : this(senderID, originPath, originSize, originLastUpdateTime, localTempFileSavePath, localSavePath, receivedCount)
        {
            this.DisrupttedFileRelativePath = disrupttedFileRelativePath;
            this.DisrupttedFileSize = disrupttedFileSize;
            this.DisrupttedFileReceivedCount = disrupttedFileReceivedCount;
        }

        public string SenderID { get; set; }
        public string OriginPath { get; set; }
        public ulong OriginSize { get; set; }
        public DateTime OriginLastUpdateTime { get; set; }
        public string LocalTempFileSavePath { get; set; }
        public string LocalSavePath { get; set; }
        public ulong ReceivedCount { get; set; }
        public string DisrupttedFileRelativePath { get; set; }
        public ulong DisrupttedFileSize { get; set; }
        public ulong DisrupttedFileReceivedCount { get; set; }
        public DateTime DisrupttedTime { get; set; }
    }
}
