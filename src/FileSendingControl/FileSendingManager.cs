using System;
using System.Collections.Generic;
using System.IO;
using Bgawsixu5lOkvLcgKpU;
using ChannelProvider;
using ESBasic.Loggers;
using ESFramework;
using ESPlus.FileTransceiver;
using FileTransferNotifications;
using HXsWGlLHpKXJIKuvPgM;
using FileSending;
using FileTransfer.Receivers;
using FileTransferClient;
using FileTransferClient5;
using n6NW4bxifxPw7MUQDIa;
using PacketContract;

namespace FileSendingControl
{
    // Own engine type, written from its callers: the sending side of file transfers. Once the
    // receiver accepts, a sending task (a FolderTransferTask for a folder, a FileTransferSession
    // for a file) goes on from where the receiver reported and hands its packages to this manager,
    // which sends them as FilePackage messages.
    internal class FileSendingManager : IFileTransferNotifier, IFileTransferingEvents, IFileReceiver
    {
        private sealed class Sending
        {
            public TransferingProject Project;
            public SendingFileParas Paras;
            public TransferBase Task;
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
            if (receivedCount > 0)
            {
                this.FileResumedTransStarted(s.Project);
            }
            else
            {
                this.FileTransStarted(s.Project);
            }
            TransferingProject project = s.Project;
            int packageSize = this.PackageSize(s);
            int spanInMSecs = s.Paras == null ? 0 : s.Paras.SendingSpanInMSecs;
            if (project.IsFolder)
            {
                // A folder goes on from the file the receiver broke off in (relative to the folder).
                string resumeFile = string.IsNullOrEmpty(disrupttedFileRelativePath) ? null : disrupttedFileRelativePath;
                FolderTransferTask folder = new FolderTransferTask(this.logger, this, projectID, project.OriginPath, project.DestUserID, project.TotalSize, resumeFile, resumeFile == null ? 0 : disrupttedFileReceivedCount, resumeFile == null ? 0 : receivedCount);
                folder.SetPacketSize(packageSize);
                folder.SetSendingSpanInMSecs(spanInMSecs);
                this.Watch(s, folder);
                folder.StartTransfer();
            }
            else
            {
                FileTransferSession file = new FileTransferSession(this.logger, this, project.OriginPath, project.DestUserID, receivedCount);
                file.FileLabel = projectID;
                file.PackageSize = packageSize;
                file.SendingSpanInMSecs = spanInMSecs;
                this.Watch(s, file);
                file.BeginTransfer();
            }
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

        /// <summary>
        /// The task's reports become this manager's: its progress, its end (all sent) and its break.
        /// </summary>
        private void Watch(Sending s, TransferBase task)
        {
            s.Task = task;
            task.FileTransProgress += delegate (string projectID, ulong total, ulong transfered) { this.FileTransProgress(projectID, total, transfered); };
            task.FileTransCompleted += this.NotifyFileFinished;
            task.FileTransDisruptted += delegate (string projectID, DisruptedType disruptedType, string cause) { this.NotifyDisruption(projectID, (FileTransDisrupttedType)disruptedType, cause); };
        }

        /// <summary>
        /// Sends one package of a running task to the receiver, as the package type it reads.
        /// </summary>
        public void ReceiveFile(string destUserID, SOLTADEX.Communication.Plus.FileTransceiver.FilePackage package)
        {
            FilePackage sent = new FilePackage(package.ProjectID, package.Index, package.Data, (PackageType)package.PackageType);
            IPacketContract message = this.channelProvider.ConnectChannel222<FilePackage>(this.currentUserID, this.packageMessageType, sent, destUserID);
            if (!this.SendPackage(message, destUserID))
            {
                throw new IOException("The connection to the receiver is down.");
            }
        }

        public void NotifyDisruption(string projectID, FileTransDisrupttedType disrupttedType, string cause)
        {
            Sending s = this.Take(projectID);
            if (s == null)
            {
                return;
            }
            if (s.Task != null)
            {
                // The task stops; its own report of the break finds the project gone.
                s.Task.ReportDisruption((DisruptedType)disrupttedType, cause);
            }
            this.FileTransDisruptted(s.Project, disrupttedType);
        }

        /// <summary>
        /// The whole project is sent (the task ended) or the receiver reports it has it.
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
