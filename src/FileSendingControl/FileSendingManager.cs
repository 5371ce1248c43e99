using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ChannelProvider;
using ESBasic.Loggers;
using ESFramework;
using ESPlus.FileTransceiver;
using FileTransferNotifications;
using HXsWGlLHpKXJIKuvPgM;
using FileSending;
using PacketContract;

namespace FileSendingControl
{
    // Own engine type, written from its callers: the sending side of file transfers. Once the
    // receiver accepts, a worker thread reads the file from the offset the receiver reported and
    // sends it as numbered FilePackage messages.
    internal class FileSendingManager : IFileTransferNotifier, IFileTransferingEvents
    {
        private sealed class Sending
        {
            public TransferingProject Project;
            public SendingFileParas Paras;
            public volatile bool Stopped;
        }

        private readonly Dictionary<string, Sending> projects = new Dictionary<string, Sending>();
        private IAgileLogger logger = new EmptyAgileLogger();
        private IChannelProvider channelProvider;
        private Channel2 sender;
        private IFileSender parasProvider;
        private int bufferSize = 1024 * 1024;
        private string currentUserID;
        private int packageMessageType;

        public event ESBasic.CbGeneric<TransferingProject> FileTransStarted = delegate { };
        public event ESBasic.CbGeneric<TransferingProject> FileResumedTransStarted = delegate { };
        public event CbFileSendedProgress FileTransProgress = delegate { };
        public event ESBasic.CbGeneric<TransferingProject, FileTransDisrupttedType> FileTransDisruptted = delegate { };
        public event ESBasic.CbGeneric<TransferingProject> FileTransCompleted = delegate { };

        public void SetLogger(IAgileLogger value) { this.logger = value ?? new EmptyAgileLogger(); }
        public void SetSender(Channel2 value) { this.sender = value; }
        public void SetChannelProvider(IChannelProvider value) { this.channelProvider = value; }
        public void SetBufferSize(int value) { this.bufferSize = value; }

        /// <summary>
        /// Chooses the package size per receiver from the P2P channel to it.
        /// </summary>
        public void SetFileSender(IFileSender value) { this.parasProvider = value; }

        public void Initialize(string currentUserID, int filePackageMessageType)
        {
            this.currentUserID = currentUserID;
            this.packageMessageType = filePackageMessageType;
        }

        /// <summary>
        /// Sends one package message to the receiver; false when it could not be sent.
        /// </summary>
        protected virtual bool SendPackage(IPacketContract message, string destUserID)
        {
            return this.sender.SendByP2PChannel(message, ESFramework.Passive.ActionTypeOnNoP2PChannel.TransferByServer, false, destUserID, ActionTypeOnChannelIsBusy.Continue);
        }

        public void RegisterProject(TransferingProject project, SendingFileParas paras)
        {
            lock (this.projects)
            {
                this.projects[project.ProjectID] = new Sending { Project = project, Paras = paras };
            }
        }

        public TransferingProject FindTransferProject(string projectID)
        {
            Sending s = this.Find(projectID);
            return s == null ? null : s.Project;
        }

        private Sending Find(string projectID)
        {
            lock (this.projects)
            {
                Sending s;
                return this.projects.TryGetValue(projectID, out s) ? s : null;
            }
        }

        private Sending Take(string projectID)
        {
            lock (this.projects)
            {
                Sending s;
                if (this.projects.TryGetValue(projectID, out s))
                {
                    this.projects.Remove(projectID);
                }
                return s;
            }
        }

        public void ReportFileProgress(string projectID, ulong receivedCount, string disrupttedFileRelativePath, ulong disrupttedFileReceivedCount)
        {
            Sending s = this.Find(projectID);
            if (s == null)
            {
                return;
            }
            if (s.Project.IsFolder)
            {
                // Only single files are sent by this manager.
                this.NotifyDisruption(projectID, FileTransDisrupttedType.InnerError, "Sending a folder is not supported.");
                return;
            }
            if (receivedCount > 0)
            {
                this.FileResumedTransStarted(s.Project);
            }
            else
            {
                this.FileTransStarted(s.Project);
            }
            Thread worker = new Thread(delegate () { this.Run(s, receivedCount); });
            worker.IsBackground = true;
            worker.Start();
        }

        private int PackageSize(Sending s)
        {
            SendingFileParas paras = s.Paras;
            if (this.parasProvider != null)
            {
                paras = this.parasProvider.PrepareFile(s.Project.DestUserID) ?? paras;
            }
            int size = paras == null || paras.FilePackageSize <= 0 ? 2048 : paras.FilePackageSize;
            return Math.Min(size, this.bufferSize);
        }

        private void Run(Sending s, ulong offset)
        {
            TransferingProject project = s.Project;
            try
            {
                int packageSize = this.PackageSize(s);
                int spanInMSecs = s.Paras == null ? 0 : s.Paras.SendingSpanInMSecs;
                using (FileStream file = new FileStream(project.OriginPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    file.Seek((long)offset, SeekOrigin.Begin);
                    ulong sent = offset;
                    byte index = 1;
                    byte[] buffer = new byte[packageSize];
                    while (sent < project.TotalSize)
                    {
                        if (s.Stopped)
                        {
                            return;
                        }
                        int read = file.Read(buffer, 0, (int)Math.Min((ulong)packageSize, project.TotalSize - sent));
                        if (read <= 0)
                        {
                            throw new IOException("The file became shorter while it was sent.");
                        }
                        byte[] data = new byte[read];
                        Buffer.BlockCopy(buffer, 0, data, 0, read);
                        FilePackage package = new FilePackage(project.ProjectID, index, data, PackageType.FileTransferingPackage);
                        IPacketContract message = this.channelProvider.ConnectChannel222<FilePackage>(this.currentUserID, this.packageMessageType, package, project.DestUserID);
                        if (!this.SendPackage(message, project.DestUserID))
                        {
                            throw new IOException("The connection to the receiver is down.");
                        }
                        sent += (ulong)read;
                        index++;
                        this.FileTransProgress(project.ProjectID, project.TotalSize, sent);
                        if (spanInMSecs > 0)
                        {
                            Thread.Sleep(spanInMSecs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, "Sending file " + project.OriginPath + " failed.", ErrorLevel.Standard);
                this.NotifyDisruption(project.ProjectID, FileTransDisrupttedType.InnerError, ex.Message);
            }
        }

        public void NotifyDisruption(string projectID, FileTransDisrupttedType disrupttedType, string cause)
        {
            Sending s = this.Take(projectID);
            if (s == null)
            {
                return;
            }
            s.Stopped = true;
            this.FileTransDisruptted(s.Project, disrupttedType);
        }

        /// <summary>
        /// The receiver has the whole file.
        /// </summary>
        public void NotifyFileFinished(string projectID)
        {
            Sending s = this.Take(projectID);
            if (s != null)
            {
                this.FileTransCompleted(s.Project);
            }
        }

        private void DisruptWhere(Predicate<TransferingProject> match, FileTransDisrupttedType disrupttedType)
        {
            List<string> ids = new List<string>();
            lock (this.projects)
            {
                foreach (Sending s in this.projects.Values)
                {
                    if (match(s.Project))
                    {
                        ids.Add(s.Project.ProjectID);
                    }
                }
            }
            foreach (string id in ids)
            {
                this.NotifyDisruption(id, disrupttedType, null);
            }
        }

        public void DisruptSelfOfflineProjects()
        {
            this.DisruptWhere(delegate (TransferingProject p) { return true; }, FileTransDisrupttedType.SelfOffline);
        }

        public void DisruptDestOfflineProjects(string destUserID)
        {
            this.DisruptWhere(delegate (TransferingProject p) { return p.DestUserID == destUserID; }, FileTransDisrupttedType.DestOffline);
        }

        public void DisruptP2PClosedProjects(string destUserID)
        {
            this.DisruptWhere(delegate (TransferingProject p) { return p.DestUserID == destUserID; }, FileTransDisrupttedType.ReliableP2PChannelClosed);
        }
    }
}
