using System;
using System.IO;
using System.Text;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.Loggers;
using SOLTADEX.Communication.Plus.FileTransceiver;
using dhi6GvxY5eJoZbl33Gp;
using Gq3yNRxO5XdVaF6ir6r;
using n6NW4bxifxPw7MUQDIa;
using nXRVYRxwSorNBy9nEvX;
using FileTransferReceiving;
using Journal;
using ObjectSerialization;
using Resources3;
using Serialization3;

namespace FileTransferClient2
{
    /// <summary>
    /// 文件夹接收处理器。逐个文件交给文件接收器处理，并汇总整个文件夹的传输进度。
    /// </summary>
    internal class FolderTransferHandler : TransferHandlerBase
    {
        #region 变量

        /// <summary>
        /// Serialises event raising under the given label; its logger discards everything.
        /// </summary>
        private object trigger = new EventSafeTrigger(new EmptyAgileLogger(), @"文件传输");
        private FileTransferReceiver receiver;
        private IAgileLogger logger = new EmptyAgileLogger();
        private string folderPath;
        private string currentFileName;
        private ulong totalTransfered = 0;
        private string relativeFolder;
        private ulong bytesTransferred = 0;
        private ulong fileLength = 0;
        private ulong totalLength;
        private string transferId = "";
        private string folderName;
        private string senderId;
        private ulong finishedFilesLength = 0;

        #endregion

        #region 构造函数
        public FolderTransferHandler(IAgileLogger logger, string transferId, string folderPath, ulong totalLength, string senderId)
        {
            this.logger = logger;
            this.transferId = transferId;
            // Ensures the folder path ends with the terminator, so paths built by appending
            // relative names land inside the folder.
            if (!folderPath.EndsWith(StringTable.GetString(91100)))
            {
                folderPath = folderPath + StringTable.GetString(91100);
            }
            this.folderPath = folderPath;
            this.senderId = senderId;
            string[] temp = this.folderPath.Trim().Split('\\');
            // Takes the second-to-last segment because the path ends with a backslash. For
            // example, "D:\recv\photos\" splits into [..., "photos", ""].
            this.folderName = temp[temp.Length - 2];
            this.totalLength = totalLength;

            // Empty handlers let the events be raised without null checks when no one has
            // subscribed.
            this.FileTransCompleted += delegate { };
            this.FileTransDisruptted += delegate { };
            this.FileTransProgress += delegate { };
        }

        public FolderTransferHandler(IAgileLogger logger, string transferId, string senderId, JournalEntry entry)
        {
            this.logger = logger;
            this.transferId = transferId;
            this.folderPath = entry.Tag;
            this.senderId = senderId;
            string[] temp = this.folderPath.Trim().Split('\\');
            this.folderName = temp[temp.Length - 2];
            this.totalLength = entry.Sequence;
            this.totalTransfered = entry.Revision;

            this.FileTransCompleted += delegate { };
            this.FileTransDisruptted += delegate { };
            this.FileTransProgress += delegate { };

            // Bytes of earlier files equal the recorded overall count minus the current file's
            // already-received part. For example, Revision 700 and Offset 200 give 500.
            this.finishedFilesLength = entry.Revision - entry.Offset;
            string filePath = this.folderPath + entry.Title;
            // Resumes the interrupted file at the recorded offset, so no next-file package is
            // needed before data arrives.
            this.receiver = new FileTransferReceiver(this.logger, this.transferId, entry.Owner, filePath, entry.Length, entry.Offset);
            this.receiver.FileTransDisruptted += new DisruptedHandler(this.OnReceiverDisrupted);
            this.receiver.FileTransCompleted += new CbGeneric<string>(this.OnReceiverCompleted);
            this.receiver.FileTransProgress += new ProgressCallback(this.OnReceiverProgress);
        }
        #endregion

        public void ProcessPackage(FilePackage package)
        {
            try
            {
                if (package.PackageType == PackageType.NewChildFolder)
                {
                    string folder = Encoding.UTF8.GetString(package.Data);
                    // Throws IOException for names that escape the folder. The catch below logs
                    // and reports it, so nothing is created.
                    string path = this.CombineWithinFolder(folder);
                    Directory.CreateDirectory(path);
                }
                else if (package.PackageType == PackageType.FoldTransferingNextFile)
                {
                    FoldTransferingNextFileInfo info = PropertySerializer.GetInstance().Deserialize<FoldTransferingNextFileInfo>(package.Data, 0);
                    string filePath = this.CombineWithinFolder(info.RelativeFilePath);
                    this.receiver = new FileTransferReceiver(this.logger, this.transferId, filePath, info.FileLength, this.senderId);
                    this.receiver.FileTransDisruptted += new DisruptedHandler(this.OnReceiverDisrupted);
                    this.receiver.FileTransCompleted += new CbGeneric<string>(this.OnReceiverCompleted);
                    this.receiver.FileTransProgress += new ProgressCallback(this.OnReceiverProgress);
                }
                else if (package.PackageType == PackageType.FileTransferingPackage)
                {
                    // Data packages need a receiver, set either by a preceding next-file package
                    // or by the resume constructor.
                    this.receiver.ReceivePackage(package);
                }
                else
                {
                    // Any other package type is taken as the end of the whole folder.
                    this.FileTransCompleted(this.transferId);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged. A folder or next file that cannot be created stops the
                // transfer: it is reported as InnerError, as a failed write is, so listeners drop
                // it and later data does not reach the previous file's receiver.
                this.logger.Log(ex, @"ReceiveData", ErrorLevel.Standard);
                if (package.PackageType == PackageType.NewChildFolder || package.PackageType == PackageType.FoldTransferingNextFile)
                {
                    this.FileTransDisruptted(this.transferId, DisruptedType.InnerError, ex.Message);
                }
            }
        }

        private string CombineWithinFolder(string relativePath)
        {
            string combined = this.folderPath + relativePath;
            string basePath = Path.GetFullPath(this.folderPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(combined);
            // The separator is appended so the folder itself matches, while a sibling like
            // "photos2\" fails against "photos\". Case is ignored as in Windows paths.
            if (!(fullPath + Path.DirectorySeparatorChar).StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Path lies outside the receiving folder: " + relativePath);
            }
            // Returns the un-normalised path. The check above only validates it.
            return combined;
        }

        private void OnReceiverProgress(string projectId, ulong total, ulong transfered)
        {
            // Overall progress is the completed files plus the current file. For example, 500 done
            // plus 120 of the current file gives 620.
            this.totalTransfered = this.finishedFilesLength + transfered;
            this.FileTransProgress(this.transferId, this.totalLength, this.totalTransfered);
            // The finished file's size is added only after reporting, so the next file's progress
            // builds on it.
            if (transfered == total)
            {
                this.finishedFilesLength += this.receiver.GetTotalBytes();
            }
        }

        private void OnReceiverCompleted(string projectId)
        {
        }

        private void OnReceiverDisrupted(string projectId, DisruptedType disrupttedType, string cause)
        {
            this.fileLength = this.receiver.GetTotalBytes();
            this.bytesTransferred = this.receiver.GetTransferredBytes();
            this.currentFileName = this.receiver.GetTempFilePath();
            // This is the current file's path relative to the receiving folder, which a resume
            // record needs.
            this.relativeFolder = this.receiver.GetTargetFilePath().Substring(this.folderPath.Length);
            this.FileTransDisruptted(this.transferId, disrupttedType, cause);
        }

        public void NotifyDisrupted(DisruptedType disrupttedType, bool isSender, string cause)
        {
            this.receiver.NotifyDisrupted(disrupttedType, isSender, cause);
        }

        public bool IsTransferring()
        {
            return true;
        }

        public string GetFolderName()
        {
            return this.folderName;
        }

        public ulong GetPackageLength()
        {
            return this.totalLength;
        }

        public string GetPath()
        {
            return this.folderPath;
        }

        public string GetCurrentFileName()
        {
            return this.currentFileName;
        }

        public ulong GetTotalBytes()
        {
            return this.totalTransfered;
        }

        public string GetRelativeFolder()
        {
            return this.relativeFolder;
        }

        public ulong GetBytesTransferred()
        {
            return this.bytesTransferred;
        }

        public ulong GetFileLength()
        {
            return this.fileLength;
        }

        #region 接口
        new public event CbGeneric<string> FileTransCompleted;

        new public event DisruptedHandler FileTransDisruptted;

        new public event ProgressCallback FileTransProgress;
        #endregion
    }
}
