using System;

using ESBasic;
using ESBasic.Helpers;

using wu9yaNKVb29R7NQqmuP;
using ESPlus.FileTransceiver;

namespace App.FileTransfer2
{
    internal partial class FileSendTask : ITransferTask
    {
        /// <summary>
        /// Shared by every task through the static field.
        /// </summary>
        private static Random defaultRandom = new Random();
        /// <summary>
        /// Each event starts with an empty handler, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event CbFileTransCompleted FileTransferCompleted = delegate { };
        public event CbFileTransDisruptted FileTransmissionDisrupted = delegate { };
        public event CbFileSendedProgress FileSendedProgressEvent = delegate { };
        private FileTransDisrupttedType disrupttedType;
        private string filePath;
        private object state1;
        private ulong offset;
        private ulong totalSize;
        private ulong transferredSize;
        private object state2;
        private object state3;
        private object state4;
        private string relativePath;
        private int retryCount;
        private int progressPercent;
        private int errorCount;
        private object state5;
        private ulong lastOffset;
        private bool flag;

        #region ITransferTask 成员
        /// <summary>
        /// Always false: this task exposes no paused state.
        /// </summary>
        public bool IsPaused
        {
            get { return false; }
        }

        public string RelativePath
        {
            get { return this.relativePath; }
            set { this.relativePath = value; }
        }

        public string FileName
        {
            get { return FileHelper.GetFileNameNoPath(this.filePath); }
        }

        public int RetryCount
        {
            get { return this.retryCount; }
            set { this.retryCount = value; }
        }

        public int ProgressPercent
        {
            get { return this.progressPercent; }
            set { this.progressPercent = value; }
        }

        /// <summary>
        /// Read through FileHelper on every access, so it reflects the file at the time of the call
        /// rather than the stored totalSize.
        /// </summary>
        public ulong FileSize
        {
            get { return FileHelper.GetFileSize(this.filePath); }
        }

        public int ErrorCount
        {
            get { return this.errorCount; }
            set { this.errorCount = value; }
        }

        /// <summary>
        /// total,transfered
        /// </summary>
        public FileTransferingProgress CreateProgress()
        {
            // Snapshot of the stored total and transferred sizes at the moment of the call; later
            // progress does not update it.
            FileTransferingProgress p = new FileTransferingProgress(this.relativePath, this.totalSize, this.transferredSize);
            return p;
        }

        public void StartAsync()
        {
            // BeginInvoke runs SendFileData on a thread-pool thread and returns at once. No
            // callback or EndInvoke is given, so the caller gets no result from this call.
            CbSimple cb = new CbSimple(this.SendFileData);
            cb.BeginInvoke(null, null);
        }
        #endregion
    }
}
