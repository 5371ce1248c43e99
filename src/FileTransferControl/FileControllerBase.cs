using System;
using System.IO;
using ChannelProvider;
using ESBasic;
using ESBasic.Loggers;
using ESPlus.Application.FileTransfering;
using ESPlus.FileTransceiver;
using FileTransferNotifications;
using FileTransferSessions;
using PacketContract;

namespace FileTransferControl
{
    // Own engine type, written from its callers: the file transfer controller both ends share.
    // It offers files (BeginSendFile), answers offers (BeginReceiveFile / RejectFile), cancels
    // transfers, and raises the offers and answers that FileMessageHandlerBase passes in.
    // Subclasses say how a message leaves (client channel or server sender).
    internal abstract class FileControllerBase : IBaseFileController, IFileTransferingEvents
    {
        protected IAgileLogger logger = new EmptyAgileLogger();
        protected IFileTransferNotifier notifier;
        protected IFileTransferSession session;
        protected FileMessageTypeRoom room;
        protected IChannelProvider channelProvider;
        protected string currentUserID;

        public event CbFileRequestReceived FileRequestReceived;
        public event CbGeneric<TransferingProject, bool> FileResponseReceived;

        protected abstract void SendMessage(IPacketContract message);

        public void SetLogger(IAgileLogger value) { this.logger = value ?? new EmptyAgileLogger(); }
        public void SetNotifier(IFileTransferNotifier value) { this.notifier = value; }
        public void SetSession(IFileTransferSession value) { this.session = value; }
        public void SetMessageTypeRoom(FileMessageTypeRoom value) { this.room = value; }
        public void SetChannelProvider(IChannelProvider value) { this.channelProvider = value; }

        /// <summary>
        /// The user ID this end sends as (the server's own ID on the server).
        /// </summary>
        public void Configure(string currentUserID) { this.currentUserID = currentUserID; }

        public void SetTransferKey(string currentUserID) { this.Configure(currentUserID); }

        public void Initialize(string currentUserID) { this.Configure(currentUserID); }

        /// <summary>
        /// The transfers of both sides: the session's (received) and the notifier's (sent).
        /// </summary>
        public IFileTransferingEvents FileTransferingEvents
        {
            get { return this; }
        }

        private IFileTransferingEvents Received { get { return (IFileTransferingEvents)this.session; } }
        private IFileTransferingEvents Sent { get { return (IFileTransferingEvents)this.notifier; } }

        event CbGeneric<TransferingProject> IFileTransferingEvents.FileTransStarted
        {
            add { this.Received.FileTransStarted += value; this.Sent.FileTransStarted += value; }
            remove { this.Received.FileTransStarted -= value; this.Sent.FileTransStarted -= value; }
        }

        event CbGeneric<TransferingProject> IFileTransferingEvents.FileResumedTransStarted
        {
            add { this.Received.FileResumedTransStarted += value; this.Sent.FileResumedTransStarted += value; }
            remove { this.Received.FileResumedTransStarted -= value; this.Sent.FileResumedTransStarted -= value; }
        }

        event CbFileSendedProgress IFileTransferingEvents.FileTransProgress
        {
            add { this.Received.FileTransProgress += value; this.Sent.FileTransProgress += value; }
            remove { this.Received.FileTransProgress -= value; this.Sent.FileTransProgress -= value; }
        }

        event CbGeneric<TransferingProject, FileTransDisrupttedType> IFileTransferingEvents.FileTransDisruptted
        {
            add { this.Received.FileTransDisruptted += value; this.Sent.FileTransDisruptted += value; }
            remove { this.Received.FileTransDisruptted -= value; this.Sent.FileTransDisruptted -= value; }
        }

        event CbGeneric<TransferingProject> IFileTransferingEvents.FileTransCompleted
        {
            add { this.Received.FileTransCompleted += value; this.Sent.FileTransCompleted += value; }
            remove { this.Received.FileTransCompleted -= value; this.Sent.FileTransCompleted -= value; }
        }

        public TransferingProject GetTransferingProject(string projectID)
        {
            return this.session.FindProject(projectID) ?? this.notifier.FindTransferProject(projectID);
        }

        private void Send<T>(string destUserID, int messageType, T body) where T : class
        {
            this.SendMessage(this.channelProvider.ConnectChannel222<T>(this.currentUserID, messageType, body, destUserID));
        }

        public void BeginSendFile(string accepterID, string filePath, string comment, SendingFileParas paras, out string projectID)
        {
            bool isFolder = Directory.Exists(filePath);
            if (!isFolder && !File.Exists(filePath))
            {
                throw new FileNotFoundException("The file to send does not exist.", filePath);
            }
            ulong size = isFolder ? ESBasic.Helpers.FileHelper.GetDirectorySize(filePath) : (ulong)new FileInfo(filePath).Length;
            DateTime lastWrite = isFolder ? Directory.GetLastWriteTime(filePath) : File.GetLastWriteTime(filePath);
            projectID = Guid.NewGuid().ToString("N");
            TransferingProject project = new TransferingProject(projectID, isFolder, filePath, lastWrite, accepterID, this.currentUserID, size, true, comment);
            this.notifier.RegisterProject(project, paras);
            this.Send<BeginSendFileContract>(accepterID, this.room.BeginSendFile, new BeginSendFileContract(projectID, isFolder, filePath, lastWrite, size, comment));
        }

        public void BeginReceiveFile(string projectID, string savePath)
        {
            TransferingProject project = this.session.GetReceivingProject(projectID);
            if (project == null)
            {
                return;
            }
            project.LocalSavePath = savePath;
            ResumedProjectItem resumed = this.session.GetResumedItem(project);
            if (resumed != null && resumed.LocalSavePath != savePath)
            {
                resumed = null;
            }
            this.session.RegisterProject(project, resumed);
            ulong received = resumed == null ? 0 : resumed.ReceivedCount;
            string relativePath = resumed == null ? null : resumed.DisrupttedFileRelativePath;
            ulong fileReceived = resumed == null ? 0 : resumed.DisrupttedFileReceivedCount;
            this.Send<RejectOrAcceptFileContract>(project.SenderID, this.room.RejectOrAcceptFile, new RejectOrAcceptFileContract(projectID, true, null, received, relativePath, fileReceived));
        }

        public void RejectFile(string projectID, string cause)
        {
            TransferingProject project = this.session.GetReceivingProject(projectID);
            if (project == null)
            {
                return;
            }
            this.session.RemoveReceivingProject(projectID);
            this.Send<RejectOrAcceptFileContract>(project.SenderID, this.room.RejectOrAcceptFile, new RejectOrAcceptFileContract(projectID, false, cause, 0, null, 0));
        }

        public void CancelSending(string projectID, string cause)
        {
            TransferingProject project = this.notifier.FindTransferProject(projectID);
            if (project == null)
            {
                return;
            }
            this.notifier.NotifyDisruption(projectID, FileTransDisrupttedType.ActiveCancel, cause);
            this.Send<CancelFileContract>(project.DestUserID, this.room.CancelFileSending, new CancelFileContract(projectID, false, cause));
        }

        public void CancelReceiving(string projectID, string cause)
        {
            TransferingProject project = this.session.FindProject(projectID) ?? this.session.GetReceivingProject(projectID);
            if (project == null)
            {
                return;
            }
            this.session.DisruptProject(projectID, FileTransDisrupttedType.ActiveCancel, cause);
            this.Send<CancelFileContract>(project.SenderID, this.room.CancelFileReceiving, new CancelFileContract(projectID, false, cause));
        }

        /// <summary>
        /// A file was offered to this user.
        /// </summary>
        public void NotifyFileSendBegin(string projectID, string senderID, string fileName, ulong totalSize, ResumedProjectItem resumedItem, string comment)
        {
            CbFileRequestReceived h = this.FileRequestReceived;
            if (h != null)
            {
                h(projectID, senderID, fileName, totalSize, resumedItem, comment);
            }
            else
            {
                this.RejectFile(projectID, null);
            }
        }

        /// <summary>
        /// The receiver answered this user's offer.
        /// </summary>
        public void ReplyToFileRequest(TransferingProject project, bool agree)
        {
            CbGeneric<TransferingProject, bool> h = this.FileResponseReceived;
            if (h != null)
            {
                h(project, agree);
            }
        }
    }
}
