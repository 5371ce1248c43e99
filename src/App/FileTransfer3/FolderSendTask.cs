using System;
using System.Text;
using System.IO;
using System.Threading;

using ESBasic;
using ESBasic.Loggers;
using ESPlus.FileTransceiver;
using ESPlus.Rapid;
using ESPlus.Serialization;
using App.FileTransfer2;
using Client.FileTransfer;

namespace App.FileTransfer3
{
    internal partial class FolderSendTask : ITransferTask
    {
        private object lockObj = new object();
        private ManualResetEvent stateEvent = new ManualResetEvent(false);
        private IAgileLogger logger;
        private IFileSender session;
        private string sessionId;
        private string localPath;
        private string remoteDescription;
        private string resumeRelativePath;
        private ulong resumeOffset;
        private ulong totalSize;
        private ulong completedSize;
        private ulong transferedSize;
        private FileSendTask currentTask;
        private object tag;
        private FileTransDisrupttedType disrupttedType;
        private bool manualStoped;
        private bool resuming;
        private bool resumePointFound;
        private bool isResumeFile;
        private int priority;
        private int blockSize;
        private int sendWindow;

        public event CbFileTransCompleted FileTransCompleted = delegate { };
        public event CbFileTransDisruptted FileTransDisruptted = delegate { };
        public event CbFileSendedProgress FileTransProgress = delegate { };

        #region 属性

        public bool IsAvailable()
        {
            return true;
        }

        public string GetCurrentPath()
        {
            return this.remoteDescription;
        }

        public void SetCurrentPath(string path)
        {
            this.remoteDescription = path;
        }

        public string GetFileName()
        {
            // A path ending in a backslash yields an empty name.
            string[] parts = this.localPath.Trim().Split(new char[] { '\\' });
            return parts[parts.Length - 1];
        }

        public int GetPriority()
        {
            return this.priority;
        }

        public void SetPriority(int value)
        {
            this.priority = value;
        }

        public int GetBlockSize()
        {
            return this.blockSize;
        }

        public void SetBlockSize(int value)
        {
            this.blockSize = value;
        }

        public ulong GetTotalBytes()
        {
            return this.totalSize;
        }

        public int GetSendWindow()
        {
            return this.sendWindow;
        }

        public void SetSendWindow(int value)
        {
            this.sendWindow = value;
        }

        #endregion

        #region 命令

        public void Start()
        {
            // Runs the whole walk on a thread-pool thread, so Start returns at once.
            CbSimple cb = new CbSimple(this.Send_);
            cb.BeginInvoke(null, null);
        }

        private void Send_()
        {
            this.resuming = this.resumeRelativePath != null;
            this.SendOneFold(this.localPath);

            // After a stop, the Finished package and the completion event are never sent.
            if (this.manualStoped)
            {
                return;
            }

            FilePackage package = new FilePackage(this.remoteDescription, 0, null, PackageType.Finished);
            this.session.SendFilePackage(this.sessionId, package);

            this.FileTransCompleted(this.remoteDescription);
        }

        private void SendOneFold(string localPath)
        {
            try
            {
                // The root call yields an empty relative path. While resuming, folders before the
                // resume point are not announced again.
                if (!this.resuming || this.resumePointFound)
                {
                    string relativePath = localPath.Substring(this.localPath.Length);
                    byte[] nameBs = Encoding.UTF8.GetBytes(relativePath);
                    FilePackage fpNewFold = new FilePackage(this.remoteDescription, 0, nameBs, PackageType.NewChildFolder);
                    this.session.SendFilePackage(this.sessionId, fpNewFold);
                }

                DirectoryInfo di = new DirectoryInfo(localPath);

                FileInfo[] fis = di.GetFiles();

                Array.Sort(fis, delegate(FileInfo a, FileInfo b)
                {
                    return a.Name.CompareTo(b.Name);
                }
                );

                for (int i = 0; i < fis.Length; i++)
                {
                    // Reset for each file so that only the matched file uses the resume offset.
                    this.isResumeFile = false;

                    FileInfo fi = fis[i];

                    string tarFullPath = fi.FullName.Substring(this.localPath.Length);

                    // Paths are compared relative to the root with a leading separator. Root C:\a
                    // and file C:\a\b\c.txt give \b\c.txt. Once matched, resumePointFound stays
                    // true, so every later file and folder is sent.
                    if (this.resuming && tarFullPath == this.resumeRelativePath)
                    {
                        this.resumePointFound = true;
                        this.isResumeFile = true;
                    }

                    // Until the resume point is reached, files are skipped and folders go
                    // unannounced. This relies on the name-sorted, files-then-subfolders order
                    // being the same as in the interrupted run.
                    if (this.resuming && !this.resumePointFound)
                    {
                        continue;
                    }

                    // The resume file gets no FoldTransferingNextFile announcement and continues
                    // from resumeOffset; every other file starts at 0.
                    if (this.isResumeFile)
                    {
                        this.currentTask = new FileSendTask(this.logger, this.session, fi.FullName, this.sessionId, this.resumeOffset);
                    }
                    else
                    {
                        FoldTransferingNextFileInfo foldTransFileInfo = new FoldTransferingNextFileInfo(tarFullPath, (ulong)fi.Length);
                        byte[] data = CompactPropertySerializer.Default.Serialize(foldTransFileInfo);
                        FilePackage fp = new FilePackage(this.remoteDescription, 0, data,
                                                            PackageType.FoldTransferingNextFile);
                        this.session.SendFilePackage(this.sessionId, fp);

                        this.currentTask = new FileSendTask(this.logger, this.session, fi.FullName, this.sessionId, 0);
                    }

                    this.currentTask.RetryCount = this.priority;
                    this.currentTask.ProgressPercent = this.blockSize;
                    this.currentTask.ErrorCount = this.sendWindow;
                    this.currentTask.RelativePath = this.remoteDescription;
                    this.currentTask.FileTransDisruptted += new CbFileTransDisruptted(this.ProcessDisruptted);
                    this.currentTask.FileTransProgress += new CbFileSendedProgress(this.OnFileTransProgress);
                    this.currentTask.StartAsync();

                    // Blocks until SignalTransfer or a disruption sets the event; Reset re-arms it
                    // so the next file waits again. Nothing here sets it when a file finishes, so
                    // the loop advances only on that outside signal.
                    this.stateEvent.WaitOne(); //等待处理完成或者发生传输错误
                    this.stateEvent.Reset();

                    if (this.manualStoped)
                    {
                        return;
                    }
                }

                DirectoryInfo[] dis = di.GetDirectories();

                Array.Sort(dis, delegate(DirectoryInfo a, DirectoryInfo b)
                {
                    return a.Name.CompareTo(b.Name);
                }
                );

                for (int i = 0; i < dis.Length; i++)
                {
                    SendOneFold(dis[i].FullName);

                    if (this.manualStoped)
                    {
                        return;
                    }
                }
            }
            catch (Exception ee)
            {
                logger.Log(ee, ResourceHelper.GetString(StringResource.FoldTransferer_012), ErrorLevel.Standard);
                this.ProcessDisruptted(this.remoteDescription, FileTransDisrupttedType.InnerError, ee.Message);
            }
        }

        private void OnFileTransProgress(string fileName, ulong total, ulong transfered)
        {
            // Combined progress is the finished files plus the current file. For example, 300 done
            // plus 50 of the current file gives 350.
            this.transferedSize = this.completedSize + transfered;
            this.FileTransProgress(this.remoteDescription, this.totalSize, this.transferedSize);

            // Once the file reports full, its size is added to the running total of finished
            // files.
            if (total == transfered)
            {
                this.completedSize += total;
            }
        }

        private void ProcessDisruptted(string desc, FileTransDisrupttedType type, string details)
        {
            // Both Disrupt and the current file task's event can land here. The lock lets only the
            // first call set the flag, release the wait and raise FileTransDisruptted.
            lock (this.lockObj)
            {
                if (this.manualStoped)
                {
                    return;
                }

                this.manualStoped = true;
            }

            this.stateEvent.Set();
            this.FileTransDisruptted(this.remoteDescription, type, details);
        }

        public void Disrupt(FileTransDisrupttedType disrupttedType, string details)
        {
            FileSendTask task = this.currentTask;
            if (task != null)
            {
                task.Disrupt(disrupttedType, details);
            }
            this.ProcessDisruptted(this.remoteDescription, disrupttedType, details);
        }

        public FileTransferingProgress GetProgress()
        {
            return new FileTransferingProgress(this.remoteDescription, this.totalSize, this.transferedSize);
        }

        public void SignalTransfer()
        {
            this.stateEvent.Set();
        }

        #endregion
    }
}
