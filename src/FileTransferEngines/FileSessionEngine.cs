// Stands in for the lost sending-side transfer manager of the client engine: it keeps the files
// and folders offered to other users, starts sending once the receiver accepts, and carries each
// file package to the receiver over the channel.
using System;
using System.Collections.Generic;
using BufferTransport;
using Bgawsixu5lOkvLcgKpU;
using ChannelModels;
using ESBasic;
using ESBasic.Loggers;
using ESBasic.ObjectManagement.Managers;
using Eey4iaxHPrqEGM2TRag;
using FileTransfer.Receivers;
using FileTransferClient;
using FileTransferClient5;
using Luq9Hp9P2JOwreQ0yvp;
using n6NW4bxifxPw7MUQDIa;
using NameResolution;
using OXIISy9AoK2dxJibNnW;
using PacketFactories;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.FileTransceiver;
using Transfers;

namespace FileTransferEngines
{
    internal class FileSessionEngine : IFileSession, ITransferChannel, IFileReceiver
    {
        private IAgileLogger logger = new EmptyAgileLogger();
        private IChannel channel;
        private ChannelMessaging.IChannelSender serverChannel;
        private IPacketFactory packetFactory;
        private INameResolver nameResolver;
        private int blockSize = 2048;
        private string currentUserID;
        private int filePackageType;
        private readonly ObjectManager<string, TransferRecord> projects = new ObjectManager<string, TransferRecord>();
        private readonly ObjectManager<string, SizedBuffer> sendingParas = new ObjectManager<string, SizedBuffer>();
        private readonly ObjectManager<string, TransferBase> tasks = new ObjectManager<string, TransferBase>();

        public event CbGeneric<TransferRecord, DisruptedType> FileTransDisruptted;

        public void SetLogger(IAgileLogger value)
        {
            this.logger = value ?? new EmptyAgileLogger();
        }

        public void SetChannel(IChannel value)
        {
            this.channel = value;
        }

        /// <summary>On the server, packages go out through its sender to the logged-on user.</summary>
        public void SetChannel(ChannelMessaging.IChannelSender value)
        {
            this.serverChannel = value;
        }

        public void SetPacketFactory(IPacketFactory value)
        {
            this.packetFactory = value;
        }

        /// <summary>Size of the file packages sent when no channel-specific size is known.</summary>
        public void SetBlockSize(int value)
        {
            this.blockSize = value;
        }

        /// <summary>Gives the package size and pause for a receiver (for example over a P2P channel).</summary>
        public void SetNameResolver(INameResolver value)
        {
            this.nameResolver = value;
        }

        public void Initialize(string userID, int filePackageMessageType)
        {
            this.currentUserID = userID;
            this.filePackageType = filePackageMessageType;
        }

        public TransferRecord GetTransfer(string projectID)
        {
            return this.projects.Get(projectID);
        }

        public List<string> GetTransferKeys(string userID)
        {
            if (userID == null)
            {
                return this.projects.GetKeyList();
            }
            List<string> keys = new List<string>();
            foreach (TransferRecord record in this.projects.GetAll())
            {
                if (record.Reference == userID)
                {
                    keys.Add(record.SourceUserId);
                }
            }
            return keys;
        }

        public void AddOffer(string accepterID, string filePath, bool isFolder, ulong totalSize, DateTime lastWriteTime, string projectID, SizedBuffer buffer, string comment)
        {
            TransferRecord record = new TransferRecord(projectID, isFolder, filePath, lastWriteTime, accepterID, this.currentUserID, totalSize, true, comment);
            this.projects.Add(projectID, record);
            if (buffer != null)
            {
                this.sendingParas.Add(projectID, buffer);
            }
        }

        public void StartSending(string projectID, ulong receivedCount, string disruptedFileRelativePath, ulong disruptedFileReceivedCount)
        {
            TransferRecord record = this.projects.Get(projectID);
            if (record == null || this.tasks.Contains(projectID))
            {
                return;
            }
            record.IsLocked = true;
            record.ExpiresAt = DateTime.Now;
            SizedBuffer paras = this.sendingParas.Get(projectID);
            if (paras == null && this.nameResolver != null)
            {
                paras = this.nameResolver.Resolve(record.Reference);
            }
            if (paras == null)
            {
                paras = new SizedBuffer(this.blockSize, 0);
            }

            if (record.IsQueued)
            {
                string resumeFile = string.IsNullOrEmpty(disruptedFileRelativePath) ? null : disruptedFileRelativePath;
                FolderTransferTask folder = new FolderTransferTask(this.logger, this, projectID, record.SourceFile, record.Reference, record.Amount, resumeFile, resumeFile == null ? 0 : disruptedFileReceivedCount, resumeFile == null ? 0 : receivedCount);
                folder.SetPacketSize(paras.PackageSize);
                folder.SetSendingSpanInMSecs(paras.SendingSpanInMSecs);
                folder.SetStartChunkIndex(0);
                this.Watch(projectID, folder);
                folder.StartTransfer();
            }
            else
            {
                FileTransferSession file = new FileTransferSession(this.logger, this, record.SourceFile, record.Reference, receivedCount);
                file.FileLabel = projectID;
                file.PackageSize = paras.PackageSize;
                file.SendingSpanInMSecs = paras.SendingSpanInMSecs;
                this.Watch(projectID, file);
                file.BeginTransfer();
            }
        }

        public void DisruptTransfer(string projectID, DisruptedType disruptedType, string cause)
        {
            TransferBase task = this.tasks.Get(projectID);
            if (task != null)
            {
                // The task reports back through OnTaskDisrupted, which drops the project.
                task.ReportDisruption(disruptedType, cause);
                return;
            }
            TransferRecord record = this.projects.Get(projectID);
            if (record == null)
            {
                return;
            }
            record.SetLabel(cause);
            this.projects.Remove(projectID);
            this.sendingParas.Remove(projectID);
            this.RaiseDisrupted(record, disruptedType);
        }

        public void StopAllTransfers()
        {
            foreach (string key in this.GetTransferKeys(null))
            {
                this.DisruptTransfer(key, DisruptedType.Timeout, null);
            }
        }

        public void PauseTransfers(string userID)
        {
            foreach (string key in this.GetTransferKeys(userID))
            {
                this.DisruptTransfer(key, DisruptedType.Disconnected, null);
            }
        }

        public void CancelTransfers(string userID)
        {
            foreach (string key in this.GetTransferKeys(userID))
            {
                this.DisruptTransfer(key, DisruptedType.Unreachable, null);
            }
        }

        /// <summary>
        /// Sends one package to the receiving user; a busy channel makes the send wait rather than
        /// drop it.
        /// </summary>
        public void ReceiveFile(string destUserID, FilePackage package)
        {
            IPacket packet = this.packetFactory.Bind222<FilePackage>(this.currentUserID, this.filePackageType, package, destUserID);
            if (this.serverChannel != null)
            {
                this.serverChannel.TrySendTo(packet, destUserID, ActionTypeOnChannelIsBusy.Continue);
                return;
            }
            this.channel.Send(packet, false, ActionTypeOnChannelIsBusy.Continue);
        }

        private void Watch(string projectID, TransferBase task)
        {
            task.FileTransCompleted += new ILv9yiTQvUgrJU0ZaiG.CompletedHandler(this.OnTaskCompleted);
            task.FileTransDisruptted += new Gq3yNRxO5XdVaF6ir6r.DisruptedHandler(this.OnTaskDisrupted);
            this.tasks.Add(projectID, task);
        }

        private void OnTaskCompleted(string projectID)
        {
            this.tasks.Remove(projectID);
            this.projects.Remove(projectID);
            this.sendingParas.Remove(projectID);
        }

        private void OnTaskDisrupted(string projectID, DisruptedType disruptedType, string cause)
        {
            TransferRecord record = this.projects.Get(projectID);
            this.tasks.Remove(projectID);
            this.projects.Remove(projectID);
            this.sendingParas.Remove(projectID);
            if (record == null)
            {
                return;
            }
            record.SetLabel(cause);
            this.RaiseDisrupted(record, disruptedType);
        }

        private void RaiseDisrupted(TransferRecord record, DisruptedType disruptedType)
        {
            CbGeneric<TransferRecord, DisruptedType> handler = this.FileTransDisruptted;
            if (handler == null)
            {
                return;
            }
            try
            {
                handler(record, disruptedType);
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, typeof(FileSessionEngine).Name, ErrorLevel.Standard);
            }
        }
    }
}
