#region Using directives
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using FileTransferClient3;
using ESPlus.FileTransceiver;
using ESBasic.Loggers;
using ESBasic;
using ESBasic.Helpers;
using JZU04GO5lP609rXbPTf;
using ESPlus.Serialization;
#endregion

namespace FileTransfer3
{
    /// <summary>
    /// 输入侧的操作的类。
    /// </summary>
    internal partial class FileTransferReceiver : FolderTransferTask
    {
        #region Fields

        private EventSafeTrigger eventSafeTrigger = new EventSafeTrigger(new EmptyAgileLogger(), Resources3.StringTable.GetString(215272));
        private FileTransferSender receiver;
        private IAgileLogger logger = new EmptyAgileLogger();
        private string rootDir;
        private string tempSavePath;
        private ulong sentProgress = 0;
        private string disrupttedRelativePath;
        private ulong disrupttedFileSize = 0;
        private ulong disrupttedReceivedCount = 0;
        private ulong fileLength;
        private string relativeFilePath = "";
        private string parentFolderName;
        private string folderRelativePath;
        private ulong nHaveReceivedBytes = 0;
        private CbFileSendedProgress fileTransProgress;
        private CbFileTransDisruptted fileTransDisruptted;
        private CbGeneric<string> m_cbFileTransCompleted;
        private CbGeneric<string> onFileReceived;

        #endregion

        #region Ctors

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="baseDirectory">对于文件而言,是输出目录;对于文件夹而言,也是输出目录,输出目录/相对路径=输出文件/夹的路径</param>
        public FileTransferReceiver(IAgileLogger logger, string relativeFilePath, string baseDirectory, ulong fileLength, string folderRelativePath)
        {
            this.logger = logger;
            this.relativeFilePath = relativeFilePath;

            if (!baseDirectory.EndsWith(Resources3.StringTable.GetString(91100))) baseDirectory += Resources3.StringTable.GetString(91100);

            this.rootDir = baseDirectory;
            this.folderRelativePath = folderRelativePath;
            string[] arr = this.rootDir.Trim().Split('\\');
            // With a trailing backslash, Split leaves an empty last element, so [Length-2] is the
            // last folder. For example, "D:\save\Docs\" gives "Docs". A rootDir with no backslash
            // makes the index -1 and throws.
            this.parentFolderName = arr[arr.Length - 2];
            this.fileLength = fileLength;

            this.FileTransCompleted += delegate { };
            this.FileTransDisruptted += delegate { };
            this.FileTransProgress += delegate { };
        }

        /// <summary>
        /// ctor.
        /// </summary>
        public FileTransferReceiver(IAgileLogger logger, string relativeFilePath, string folderRelativePath, ResumedProjectItem item)
        {
            this.logger = logger;
            this.relativeFilePath = relativeFilePath;
            this.rootDir = item.LocalSavePath;
            this.folderRelativePath = folderRelativePath;
            string[] arr = this.rootDir.Trim().Split('\\');
            this.parentFolderName = arr[arr.Length - 2];
            this.fileLength = item.OriginSize;
            this.sentProgress = item.ReceivedCount;

            this.FileTransCompleted += delegate { };
            this.FileTransDisruptted += delegate { };
            this.FileTransProgress += delegate { };

            // These are the bytes of files that finished before the interrupted one, used as the
            // base for folder progress. For example, ReceivedCount 1000 and
            // DisrupttedFileReceivedCount 300 give 700.
            this.nHaveReceivedBytes = item.ReceivedCount - item.DisrupttedFileReceivedCount;
            string fileFullPath = this.rootDir + item.DisrupttedFileRelativePath;

            //建立接收器
            this.receiver = new FileTransferSender(this.logger, this.relativeFilePath, item.LocalTempFileSavePath, fileFullPath, item.DisrupttedFileSize, item.DisrupttedFileReceivedCount);
            // The resumed writer gets the same handlers as writers created per file.
            this.receiver.FileTransDisruptted += new CbFileTransDisruptted(this.OnDisruptted);
            this.receiver.FileTransCompleted += new CbGeneric<string>(this.OnCompelet);
            this.receiver.FileTransProgress += new CbFileSendedProgress(this.OnProgress);
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// 接收到文件传输数据包，进行处理。
        /// </summary>
        /// <param name="package"></param>
        public void ProcessPackage(FilePackage package)
        {
            try
            {
                if (package.PackageType == PackageType.NewChildFolder)
                {
                    string childFolderPath = Encoding.UTF8.GetString(package.Data);
                    string fullPath = this.GetPathInRoot(childFolderPath);
                    Directory.CreateDirectory(fullPath);
                }
                else if (package.PackageType == PackageType.FileTransferingPackage)
                {
                    // In the first constructor receiver stays null until a FoldTransferingNextFile
                    // packet creates it.
                    this.receiver.WritePackage(package);
                }
                else if (package.PackageType == PackageType.FoldTransferingNextFile)
                {
                    // A next-file packet that arrives while the current writer is short of its
                    // total is only logged. The writer is then replaced.
                    if (this.receiver != null && this.receiver.GetTotalSize() > this.receiver.GetTransferredBytes())
                    {
                        this.logger.LogWithTime(string.Format(Resources3.StringTable.GetString(216992), this.receiver.GetDisplayName()));
                    }

                    FoldTransferingNextFileInfo next = CompactPropertySerializer.Default.Deserialize<FoldTransferingNextFileInfo>(package.Data, 0);
                    string fileFullPath = this.GetPathInRoot(next.RelativeFilePath);

                    this.receiver = new FileTransferSender(this.logger, this.relativeFilePath, fileFullPath, next.FileLength, this.folderRelativePath);
                    this.receiver.FileTransDisruptted += new CbFileTransDisruptted(this.OnDisruptted);
                    this.receiver.FileTransCompleted += new CbGeneric<string>(this.OnCompelet);
                    this.receiver.FileTransProgress += new CbFileSendedProgress(this.OnProgress);
                }
                else
                {
                    // Every other package type counts as the end of the whole folder and is
                    // reported with the folder's path.
                    this.m_cbFileTransCompleted(this.relativeFilePath);
                }
            }
            catch (System.Exception ee)
            {
                // Exceptions, including path-check failures, are logged and not rethrown. A child
                // folder or next file that cannot be created stops the transfer: it is reported as
                // InnerError, as a failed write is, so later data does not reach the previous file.
                this.logger.Log(ee, Resources3.StringTable.GetString(217058), ErrorLevel.Standard);
                if (package.PackageType == PackageType.NewChildFolder || package.PackageType == PackageType.FoldTransferingNextFile)
                {
                    this.fileTransDisruptted(this.relativeFilePath, FileTransDisrupttedType.InnerError, ee.Message);
                }
            }
        }

        /// <summary>
        /// Both paths are resolved with GetFullPath before comparing, so ".." segments are taken
        /// into account. The target must equal the root or start with root plus a separator. For
        /// example, with root "D:\save", "..\x" resolves to "D:\x" and "..\save2\a" to
        /// "D:\save2\a"; both throw. The extra separator stops "D:\save2" from passing a plain
        /// prefix test.
        /// </summary>
        private string GetPathInRoot(string relativePath)
        {
            string fullPath = this.rootDir + relativePath;
            string rootFull = Path.GetFullPath(this.rootDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string targetFull = Path.GetFullPath(fullPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!string.Equals(targetFull, rootFull, StringComparison.OrdinalIgnoreCase) &&
                !targetFull.StartsWith(rootFull + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Path is outside the save folder: " + relativePath);
            }
            return fullPath;
        }

        private void OnProgress(string fileRelativePath, ulong totalSize, ulong sentSize)
        {
            // Folder progress is the bytes of completed files plus the current file's bytes. For
            // example, 700 + 120 reports 820 of fileLength.
            this.sentProgress = this.nHaveReceivedBytes + sentSize;
            this.fileTransProgress(this.relativeFilePath, this.fileLength, this.sentProgress);
            // When the current file reaches its total, its size moves into the base so the next
            // file's count starts on top of it.
            if (sentSize == totalSize)
            {
                this.nHaveReceivedBytes += this.receiver.GetTotalSize();
            }
        }

        private void OnDisruptted(string fileRelativePath, FileTransDisrupttedType disrupttedType, string desription)
        {
            // The interrupted file's state is captured before handlers run, so they can read it
            // through GetReceivedCount, GetSourceFileSize, GetTempSavePath and GetRelativePath.
            this.disrupttedReceivedCount = this.receiver.GetTransferredBytes();
            this.disrupttedFileSize = this.receiver.GetTotalSize();
            this.tempSavePath = this.receiver.GetTempFilePath();
            // The rootDir prefix is stripped here, and the second constructor adds it back with
            // rootDir + DisrupttedFileRelativePath. This requires the final save path to begin with
            // rootDir.
            this.disrupttedRelativePath = this.receiver.GetSavePath().Substring(this.rootDir.Length);
            this.fileTransDisruptted(this.relativeFilePath, disrupttedType, desription);
        }

        /// <summary>
        /// This forwards completion of a single file to onFileReceived listeners. Whole-folder
        /// completion goes through FileTransCompleted.
        /// </summary>
        private void OnCompelet(string fileRelativePath)
        {
            if (this.onFileReceived != null)
            {
                this.onFileReceived(fileRelativePath);
            }
        }

        //获取传输数据的快照
        public FileTransferingProgress GetProgress()
        {
            return new FileTransferingProgress(this.relativeFilePath, this.fileLength, this.sentProgress);
        }

        /// <summary>
        /// 中断文件传输。
        /// </summary>
        /// <param name="disrupttedType"></param>
        /// <param name="isCompeletDisruptted"></param>
        /// <param name="desp"></param>
        public void NotifyDisrupted(FileTransDisrupttedType disrupttedType, bool isCompeletDisruptted, string desp)
        {
            this.receiver.NotifyDisrupted(disrupttedType, isCompeletDisruptted, desp);
        }

        /// <summary>
        /// 释放receiver资源
        /// </summary>
        public void Disconnect()
        {
            // receiver is null until the first file starts when the first constructor was used.
            if (this.receiver != null)
            {
                this.receiver.Disconnect();
            }
        }

        #endregion

        #region Properties

        public string GetSavePath()
        {
            return this.rootDir;
        }

        public string GetParentFolderName()
        {
            return this.parentFolderName;
        }

        public ulong GetTransferredBytes()
        {
            return this.sentProgress;
        }

        public ulong GetTotalSize()
        {
            return this.fileLength;
        }

        public string GetTempSavePath()
        {
            return this.tempSavePath;
        }

        public ulong GetSourceFileSize()
        {
            return this.disrupttedFileSize;
        }

        public ulong GetReceivedCount()
        {
            return this.disrupttedReceivedCount;
        }

        public string GetRelativePath()
        {
            return this.disrupttedRelativePath;
        }

        public bool IsRunning()
        {
            return true;
        }

        #endregion

        #region Event

        public event CbGeneric<string> FileTransCompleted
        {
            add { this.m_cbFileTransCompleted = (CbGeneric<string>)Delegate.Combine(this.m_cbFileTransCompleted, value); }
            remove { this.m_cbFileTransCompleted = (CbGeneric<string>)Delegate.Remove(this.m_cbFileTransCompleted, value); }
        }


        public event CbFileTransDisruptted FileTransDisruptted
        {
            add { this.fileTransDisruptted = (CbFileTransDisruptted)Delegate.Combine(this.fileTransDisruptted, value); }
            remove { this.fileTransDisruptted = (CbFileTransDisruptted)Delegate.Remove(this.fileTransDisruptted, value); }
        }

        public event CbFileSendedProgress FileTransProgress
        {
            add { this.fileTransProgress = (CbFileSendedProgress)Delegate.Combine(this.fileTransProgress, value); }
            remove { this.fileTransProgress = (CbFileSendedProgress)Delegate.Remove(this.fileTransProgress, value); }
        }

        public void AddFileTransCompletedListener(CbGeneric<string> value)
        {
            this.onFileReceived = (CbGeneric<string>)Delegate.Combine(onFileReceived, value);
        }

        public void RemoveFileTransCompletedListener(CbGeneric<string> value)
        {
            this.onFileReceived = (CbGeneric<string>)Delegate.Remove(onFileReceived, value);
        }

        #endregion
    }
}
