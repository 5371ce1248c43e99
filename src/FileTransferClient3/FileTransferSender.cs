using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.Loggers;
using System.IO;
using ESPlus.FileTransceiver;
using JZU04GO5lP609rXbPTf;

namespace FileTransferClient3
{
    /// <summary>
    /// 按序号把收到的文件包写入临时文件，全部写完后移至保存路径。
    /// </summary>
    internal class FileTransferSender : FolderTransferTask
    {
        #region 私有成员
        private object CbTrigger;
        private object logger;
        private object remoteSavePath;
        private object remoteTempFileName;
        private ulong sended = 0;
        private object fileStream;
        private ulong totleCount;
        private object uploadingProjectID;
        private object disruption;
        private object fileNameNoPath;
        private object cbFileSendedProgress;
        private object cbFileTransDisruptted;

        private int startedTime = 0;
        private byte packageIndex = 0;
        private object lazyFillQ;
        private int spinLockTime = 0;
        private bool isSending = false;

        #endregion

        public FileTransferSender(IAgileLogger logger, string projectID, ResumedProjectItem item)
        {
            // Resumes an interrupted file: the temporary file keeps the bytes already received.
            this.Prepare(logger, projectID, GetLocalTempFileSavePath(item), GetLocalSavePath(item), GetOriginSize(item), GetReceivedCount(item));
        }

        public FileTransferSender(IAgileLogger logger, string projectID, string savePath, ulong totalSize, string tempSuffix)
        {
            this.Prepare(logger, projectID, ConcatStrings(savePath, tempSuffix), savePath, totalSize, 0);
        }

        public FileTransferSender(IAgileLogger logger, string projectID, string tempPath, string savePath, ulong totalSize, ulong receivedCount)
        {
            this.Prepare(logger, projectID, tempPath, savePath, totalSize, receivedCount);
        }

        private void Prepare(IAgileLogger logger, string projectID, object tempPath, object savePath, ulong totalSize, ulong receivedCount)
        {
            this.logger = logger ?? new EmptyAgileLogger();
            this.CbTrigger = new EventSafeTrigger((IAgileLogger)this.logger, typeof(FileTransferSender).Name);
            this.uploadingProjectID = projectID;
            this.remoteTempFileName = tempPath;
            this.remoteSavePath = savePath;
            this.totleCount = totalSize;
            this.sended = receivedCount;
            this.fileNameNoPath = GetFileName(savePath);
            this.lazyFillQ = new object[256];
            string folder = Path.GetDirectoryName((string)savePath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            if (receivedCount == 0 && FileExists(tempPath))
            {
                DeleteFile(tempPath);
            }
            this.fileStream = new FileStream((string)tempPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
            SetStreamLength(this.fileStream, (long)receivedCount);
            SeekStream(this.fileStream, (long)receivedCount, SeekOrigin.Begin);
            if (receivedCount >= totalSize)
            {
                // Nothing left to receive (an empty file): finish at once and report completion
                // once the caller has had time to subscribe.
                CloseStream(this.fileStream);
                if (FileExists(savePath))
                {
                    DeleteFile(savePath);
                }
                MoveFile(tempPath, savePath);
                BeginInvokeCallback(new CbGeneric(this.EventTransCompleted), null, null);
            }
        }

        public event CbFileTransDisruptted FileTransDisruptted
        {
            add { this.cbFileTransDisruptted = CombineHandlers(this.cbFileTransDisruptted, value); }
            remove { this.cbFileTransDisruptted = RemoveHandler(this.cbFileTransDisruptted, value); }
        }

        public event CbFileSendedProgress FileTransProgress
        {
            add { this.cbFileSendedProgress = CombineHandlers(this.cbFileSendedProgress, value); }
            remove { this.cbFileSendedProgress = RemoveHandler(this.cbFileSendedProgress, value); }
        }

        public void ProcessPackage(FilePackage package)
        {
            this.WritePackage(package);
        }

        public FileTransferingProgress GetProgress()
        {
            return this.CreateProgress();
        }

        /// <summary>
        /// Stops receiving: the temporary file is closed (and deleted when asked, so no resume is
        /// possible) and the interruption is reported.
        /// </summary>
        public void NotifyDisrupted(FileTransDisrupttedType disrupttedType, bool deleteTempFile, string cause)
        {
            if (this.disruption != null)
            {
                return;
            }
            this.disruption = disrupttedType;
            this.Disconnect();
            if (deleteTempFile && FileExists(this.remoteTempFileName))
            {
                DeleteFile(this.remoteTempFileName);
            }
            if (this.cbFileTransDisruptted != null)
            {
                InvokeDisrupted(this.cbFileTransDisruptted, this.uploadingProjectID, disrupttedType, cause);
            }
        }

        public void Disconnect()
        {
            if (this.fileStream != null)
            {
                CloseStream(this.fileStream);
            }
        }

        public bool IsRunning()
        {
            return false;
        }

        public string GetTempSavePath()
        {
            return (string)this.remoteTempFileName;
        }

        public string GetParentFolderName()
        {
            return (string)this.fileNameNoPath;
        }

        public string GetTempFilePath()
        {
            return (string)this.remoteTempFileName;
        }

        public string GetSavePath()
        {
            return (string)this.remoteSavePath;
        }

        public ulong GetTransferredBytes()
        {
            return this.sended;
        }

        /// <summary>
        /// 文件传输完成
        /// </summary>
        public event CbGeneric<string> FileTransCompleted;

        private void EventTransCompleted()
        {
            // This blocks the calling thread for one second before the completion event is raised
            // synchronously.
            System.Threading.Thread.Sleep(1000);
            ((EventSafeTrigger)this.CbTrigger).Action<string>(Resources3.StringTable.GetString(199684), this.FileTransCompleted, (string)this.uploadingProjectID);
        }

        /// <summary>
        /// 按序号写入文件包，提前到达的包先缓存。
        /// </summary>
        /// <param name="package"></param>
        public void WritePackage(FilePackage package)
        {
            // Packages that arrive after a disruption has been recorded, or when no stream is
            // open, are dropped without being buffered.
            if (this.disruption != null || this.fileStream == null)
            {
                return;
            }
            this.startedTime++;
            // The byte arithmetic wraps, so after packageIndex 255 the next expected Index is 0.
            // Starting from 0, the first package written must carry Index 1.
            byte index = (byte)(this.packageIndex + 1);
            if (GetPackageIndex(package) != index)
            {
                ((object[])this.lazyFillQ)[GetPackageIndex(package)] = package;
                return;
            }
            this.SendThenRelease(package);
            this.packageIndex++;
            index = (byte)(this.packageIndex + 1);
            // This drains any run of buffered packages that now follow in order. If 1, 3, 4 arrive
            // and then 2, writing 2 also writes 3 and 4, leaving packageIndex at 4.
            while (((object[])this.lazyFillQ)[index] != null)
            {
                FilePackage next = (FilePackage)((object[])this.lazyFillQ)[index];
                ((object[])this.lazyFillQ)[index] = null;
                this.SendThenRelease(next);
                this.packageIndex++;
                index = (byte)(this.packageIndex + 1);
            }
        }

        /// <summary>
        /// 写入一个数据包
        /// </summary>
        /// <param name="pack"></param>
        private void SendThenRelease(FilePackage pack)
        {
            try
            {
                WriteBytes(this.fileStream, GetPackageData(pack), 0, ((Array)GetPackageData(pack)).Length);
                // Completion below is detected only when the running total equals totleCount
                // exactly.
                this.sended += (uint)((Array)GetPackageData(pack)).Length;
                //进度报告
                InvokeProgress(this.cbFileSendedProgress, GetProjectId(pack), this.totleCount, this.sended);
                if (this.sended == this.totleCount)
                {
                    // The stream is flushed and closed before the move so the temp file is
                    // complete and no longer held open.
                    FlushStream(this.fileStream);
                    CloseStream(this.fileStream);
                    // File.Move throws when the destination already exists, so an existing file
                    // there is deleted first. The completion event is raised after the move.
                    if (FileExists(this.remoteSavePath))
                    {
                        DeleteFile(this.remoteSavePath);
                    }
                    MoveFile(this.remoteTempFileName, this.remoteSavePath);
                    ((EventSafeTrigger)this.CbTrigger).ActionAsyn<string>(Resources3.StringTable.GetString(199684), this.FileTransCompleted, (string)GetProjectId(pack));
                }
            }
            catch (Exception exp)
            {
                // Any failure in writing, moving or reporting is logged and reported as
                // InnerError, carrying only the exception message.
                LogError(this.logger, exp, Resources3.StringTable.GetString(215354), ErrorLevel.Standard);
                InvokeDisrupted(
                    this.cbFileTransDisruptted,
                    this.uploadingProjectID,
                    FileTransDisrupttedType.InnerError,
                    GetExceptionMessage(exp));
            }
        }

        public FileTransferingProgress CreateProgress()
        {
            FileTransferingProgress res = new FileTransferingProgress(
                (string)this.uploadingProjectID,
                this.totleCount,
                this.sended);
            return res;
        }

        public bool CanResume()
        {
            // Resuming is never offered by this task.
            return false;
        }

        /// <summary>
        /// 文件名（无路径）
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName()
        {
            return (string)this.fileNameNoPath;
        }

        /// <summary>
        /// 文件大小（单位：字节Byte）
        /// </summary>
        /// <returns></returns>
        public ulong GetTotalSize()
        {
            return this.totleCount;
        }

        /// <summary>
        /// This runs once, before the first use of the type, to set up dependencies and services.
        /// </summary>
        static FileTransferSender()
        {
            InitializeDependencies();
            InitializeServices();
        }

        /// <summary>
        /// The helpers below only cast their object arguments and forward the call, so a wrong
        /// runtime type throws InvalidCastException.
        /// </summary>
        internal static object CombineHandlers(object a, object b)
        {
            return Delegate.Combine((Delegate)a, (Delegate)b);
        }

        internal static object RemoveHandler(object a, object b)
        {
            return Delegate.Remove((Delegate)a, (Delegate)b);
        }

        internal static void InitializeDependencies()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        internal static bool FileExists(object a)
        {
            return File.Exists((string)a);
        }

        internal static void DeleteFile(object a)
        {
            File.Delete((string)a);
        }

        internal static object ConcatStrings(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }

        internal static object GetFileName(object a)
        {
            return FileHelper.GetFileNameNoPath((string)a);
        }

        internal static void SetStreamLength(object a, long b)
        {
            ((Stream)a).SetLength(b);
        }

        internal static void FlushStream(object a)
        {
            ((Stream)a).Flush();
        }

        internal static void CloseStream(object a)
        {
            ((Stream)a).Close();
        }

        internal static void MoveFile(object a, object b)
        {
            File.Move((string)a, (string)b);
        }

        internal static object BeginInvokeCallback(object a, object b, object c)
        {
            return ((CbGeneric)a).BeginInvoke((AsyncCallback)b, c);
        }

        internal static void DelayMilliseconds(int a)
        {
            Thread.Sleep(a);
        }

        internal static object GetLocalTempFileSavePath(object a)
        {
            return ((ResumedProjectItem)a).LocalTempFileSavePath;
        }

        internal static object GetLocalSavePath(object a)
        {
            return ((ResumedProjectItem)a).LocalSavePath;
        }

        internal static ulong GetReceivedCount(object a)
        {
            return ((ResumedProjectItem)a).ReceivedCount;
        }

        internal static long SeekStream(object a, long b, SeekOrigin c)
        {
            return ((Stream)a).Seek(b, c);
        }

        internal static ulong GetOriginSize(object a)
        {
            return ((ResumedProjectItem)a).OriginSize;
        }

        internal static byte GetPackageIndex(object a)
        {
            return ((FilePackage)a).Index;
        }

        internal static object GetPackageData(object a)
        {
            return ((FilePackage)a).Data;
        }

        internal static void WriteBytes(object a, object b, int c, int e)
        {
            ((Stream)a).Write((byte[])b, c, e);
        }

        internal static object GetProjectId(object a)
        {
            return ((FilePackage)a).ProjectID;
        }

        internal static void InvokeProgress(object a, object b, ulong total, ulong transfered)
        {
            ((CbFileSendedProgress)a).Invoke((string)b, total, transfered);
        }

        internal static void LogError(object a, object b, object c, ErrorLevel e)
        {
            ((IAgileLogger)a).Log((Exception)b, (string)c, e);
        }

        internal static object GetExceptionMessage(object a)
        {
            return ((Exception)a).Message;
        }

        internal static void InvokeDisrupted(object a, object b, FileTransDisrupttedType disrupttedType, object c)
        {
            ((CbFileTransDisruptted)a).Invoke((string)b, disrupttedType, (string)c);
        }

        internal static void InitializeServices()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
