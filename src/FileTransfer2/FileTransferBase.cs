using System;
using System.IO;
using System.Collections.Generic;
using ESBasic;
using ESBasic.Loggers;
using ESBasic.Helpers;
using NlQXx2xIh7ZoqcvaKtC;
using TokenGeneration;
using SOLTADEX.Communication.Plus.Application.FileTransfering;
using Journal;
using PacketFactories;
using OXIISy9AoK2dxJibNnW;
using Eey4iaxHPrqEGM2TRag;
using Transfers;
using JB2QgY98DNrk4Z4FZtB;
using BufferTransport;
using n6NW4bxifxPw7MUQDIa;
using ChannelModels;
using sKCK1NxqEKIaKqwBYxg;

namespace FileTransfer2
{
    /// <summary>
    /// Shared base for the file-exchange side. Sending records live in the session (Storage) and
    /// receiving records in the manager (Manager). Every outgoing packet is built here and passed
    /// to HandleResponse.
    /// </summary>
    internal abstract class FileTransferBase : IChannelHandler
    {
        private string currentUserId;

        private IAgileLogger logger = new EmptyAgileLogger();

        private IFileSession storage;

        private IFileManager manager;

        private FileMessageTypeRoom messageRoom;

        private IPacketFactory sender;

        public event CbGeneric<TransferRecord, bool> FileResponseReceived;

        public event FileSendingHandler FileSending;

        /// <summary>
        /// Receives each packet this class builds. Subclasses decide how it goes out.
        /// </summary>
        protected abstract void HandleResponse(IPacket packet);

        public IAgileLogger Logger
        {
            set
            {
                // A null value falls back to the empty logger, so the Log calls never need a null
                // check.
                this.logger = value ?? new EmptyAgileLogger();
            }
        }

        public void RegisterTransferHandlers(string userId)
        {
            this.currentUserId = userId;

            // Storage and Manager must be set before this call. Each call adds another
            // subscription, so two calls would send each disruption notice twice.
            this.Manager.FileTransDisruptted += new CbGeneric<TransferRecord, DisruptedType>(this.OnReceivingDisrupted);
            this.Storage.FileTransDisruptted += new CbGeneric<TransferRecord, DisruptedType>(this.OnSendingDisrupted);
        }

        private void OnSendingDisrupted(TransferRecord record, DisruptedType reason)
        {
            // Only DirectAbsence tells the partner anything. Other disruption reasons send nothing
            // from here.
            if (reason != DisruptedType.DirectAbsence)
            {
                return;
            }
            CancelFileContract contract = new CancelFileContract(record.SourceUserId, true, record.Label);
            IPacket packet = this.sender.Bind222<CancelFileContract>(this.currentUserId, this.messageRoom.CancelFileSending, contract, record.Reference);
            this.HandleResponse(packet);
        }

        private void OnReceivingDisrupted(TransferRecord record, DisruptedType reason)
        {
            if (reason != DisruptedType.DirectAbsence)
            {
                return;
            }
            CancelFileContract contract = new CancelFileContract(record.SourceUserId, true, record.Label);
            IPacket packet = this.sender.Bind222<CancelFileContract>(this.currentUserId, this.messageRoom.CancelFileReceiving, contract, record.Recipient);
            this.HandleResponse(packet);
        }

        internal void RaiseFileResponseReceived(TransferRecord record, bool accepted)
        {
            if (this.FileResponseReceived != null)
            {
                // BeginInvoke runs listeners on a pool thread so callers never wait on them.
                // Nobody calls EndInvoke, which is why the invoke method catches and logs
                // everything itself.
                CbGeneric<TransferRecord, bool> handler = new CbGeneric<TransferRecord, bool>(this.InvokeFileResponseReceived);
                handler.BeginInvoke(record, accepted, null, null);
            }
        }

        private void InvokeFileResponseReceived(TransferRecord record, bool accepted)
        {
            try
            {
                // Checked again because a listener may unsubscribe before the pool thread runs.
                if (this.FileResponseReceived != null)
                {
                    this.FileResponseReceived(record, accepted);
                }
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, Resources3.StringTable.GetString(198886), ErrorLevel.Standard);
            }
        }

        internal void NotifyFileSending(string a, string id, string fullPath, ulong totalSize, JournalEntry entry, string userName)
        {
            if (this.FileSending != null)
            {
                FileSendingHandler handler = new FileSendingHandler(this.InvokeFileSending);
                handler.BeginInvoke(a, id, fullPath, totalSize, entry, userName, null, null);
            }
        }

        private void InvokeFileSending(string a, string id, string fullPath, ulong totalSize, JournalEntry entry, string userName)
        {
            try
            {
                if (this.FileSending != null)
                {
                    this.FileSending(a, id, fullPath, totalSize, entry, userName);
                }
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, Resources3.StringTable.GetString(199084), ErrorLevel.Standard);
            }
        }

        public ITransferChannel Storage
        {
            get
            {
                // The session object must also implement ITransferChannel, or this getter throws
                // InvalidCastException. The same holds for Manager.
                return (ITransferChannel)this.storage;
            }
        }

        public ITransferChannel Manager
        {
            get
            {
                return (ITransferChannel)this.manager;
            }
        }

        public void set_Storage(IFileSession value)
        {
            this.storage = value;
        }

        public void set_Manager(IFileManager value)
        {
            this.manager = value;
        }

        public FileMessageTypeRoom MessageRoom
        {
            set
            {
                this.messageRoom = value;
            }
        }

        public IPacketFactory Sender
        {
            set
            {
                this.sender = value;
            }
        }

        public int ResumableSeconds
        {
            get
            {
                // Reads and writes go straight to the manager, so it must be set first.
                return this.manager.GetResumableSeconds();
            }
            set
            {
                this.manager.SetResumableSeconds(value);
            }
        }

        public void ResolveFilePath(string accepterId, string filePath, string comment, out string fileId)
        {
            this.ResolveFilePath(accepterId, filePath, comment, null, out fileId);
        }

        public void ResolveFilePath(string accepterId, string filePath, string comment, SizedBuffer buffer, out string fileId)
        {
            // A null accepter becomes a fixed id from the string table. CancelFileTransfers and
            // GetFileList use the same id.
            if (accepterId == null)
            {
                accepterId = Resources3.StringTable.GetString(152308);
            }

            bool isDirectory = Directory.Exists(filePath);
            if (!isDirectory)
            {
                // Opening and closing the file makes a missing or locked path throw here, before a
                // token is made or anything is registered or sent. FileShare.ReadWrite lets files
                // that another process has open for writing still pass. Directories skip this
                // check.
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    fs.Close();
                }
            }

            fileId = (string)TokenFactory.CreateToken(this.currentUserId);

            FileSystemInfo info;
            ulong size = 0;
            if (!isDirectory)
            {
                info = new FileInfo(filePath);
                // Length is never negative, so the cast to ulong keeps the value.
                size = (ulong)(info as FileInfo).Length;
            }
            else
            {
                info = new DirectoryInfo(filePath);
                size = FileHelper.GetDirectorySize(filePath);
            }

            // The record is registered in Storage before the BeginSendFile packet is handed on.
            this.storage.AddOffer(accepterId, filePath, isDirectory, size, info.LastWriteTime, fileId, buffer, comment);

            BeginSendFileContract beginContract = new BeginSendFileContract(filePath, isDirectory, size, info.LastWriteTime, comment, fileId);
            IPacket packet = this.sender.Bind222<BeginSendFileContract>(this.currentUserId, this.messageRoom.BeginSendFile, beginContract, accepterId);
            this.HandleResponse(packet);
        }

        public void RejectFile(string fileId, string savePath)
        {
            this.RejectFile(fileId, savePath, true);
        }

        public void RejectFile(string fileId, string savePath, bool allowResume)
        {
            // A null savePath throws even when the id is unknown.
            if (savePath == null)
            {
                throw new Exception(Resources3.StringTable.GetString(199280));
            }

            TransferRecord record = this.manager.GetTask(fileId);
            if (record == null)
            {
                // An unknown id returns silently and sends nothing.
                return;
            }
            record.SourceFile = savePath;
            record.ExpiresAt = DateTime.Now;
            record.IsLocked = true;

            JournalEntry entry = null;
            // When resume is off, entry stays null, so revision 0 is sent with no offset or
            // length.
            if (allowResume)
            {
                entry = this.manager.FindResumeEntry(record);
            }

            RejectOrAcceptFileContract contract;
            // Queued records also carry the entry's title, offset and length. Other records send
            // only the revision.
            if (record.IsQueued)
            {
                if (entry != null)
                {
                    contract = new RejectOrAcceptFileContract(fileId, true, entry.Revision, null, entry.Title, entry.Offset, entry.Length);
                }
                else
                {
                    contract = new RejectOrAcceptFileContract(fileId, true, 0UL, null);
                }
            }
            else
            {
                contract = new RejectOrAcceptFileContract(fileId, true, entry == null ? 0UL : entry.Revision, null);
            }

            // The manager is updated before the reply packet is handed on.
            this.manager.RegisterTransfer(record, entry);
            IPacket acceptPacket = this.sender.Bind222<RejectOrAcceptFileContract>(this.currentUserId, this.messageRoom.RejectOrAcceptFile, contract, record.Recipient);
            this.HandleResponse(acceptPacket);
        }

        public void SendRejection(string fileId)
        {
            this.SendRejection(fileId, null);
        }

        public void SendRejection(string fileId, string explanation)
        {
            TransferRecord record = this.manager.GetTask(fileId);
            if (record == null)
            {
                return;
            }
            record.SetLabel(explanation);
            this.manager.RemoveTask(fileId);

            // The flag is false here, where RejectFile sends true.
            RejectOrAcceptFileContract contract = new RejectOrAcceptFileContract(fileId, false, 0UL, explanation);
            IPacket rejectPacket = this.sender.Bind222<RejectOrAcceptFileContract>(this.currentUserId, this.messageRoom.RejectOrAcceptFile, contract, record.Recipient);
            this.HandleResponse(rejectPacket);
        }

        public void CancelFileTransfer(string fileId)
        {
            this.CancelFileTransfer(fileId, null);
        }

        public void CancelFileTransfer(string fileId, string explanation)
        {
            // Sending records are searched first, so an id present on both sides resolves to the
            // sending one.
            TransferRecord record = this.storage.GetTransfer(fileId);
            if (record == null)
            {
                record = this.manager.FindTask(fileId);
            }
            if (record == null)
            {
                return;
            }

            if (record.IsSigned)
            {
                // For a sending record, the local cancel happens before the partner is told. For a
                // locked receiving record, the order below is reversed.
                this.storage.DisruptTransfer(fileId, DisruptedType.Cancelled, explanation);
                CancelFileContract contract = new CancelFileContract(fileId, false, explanation);
                IPacket packet = this.sender.Bind222<CancelFileContract>(this.currentUserId, this.messageRoom.CancelFileSending, contract, record.Reference);
                this.HandleResponse(packet);
                return;
            }

            if (record.IsLocked)
            {
                CancelFileContract contract = new CancelFileContract(fileId, false, explanation);
                IPacket packet = this.sender.Bind222<CancelFileContract>(this.currentUserId, this.messageRoom.CancelFileReceiving, contract, record.Recipient);
                this.HandleResponse(packet);
                this.manager.DisruptTransfer(fileId, DisruptedType.Cancelled, explanation);
                return;
            }

            this.SendRejection(record.SourceUserId);
        }

        public void CancelFileTransfers()
        {
            this.CancelFileTransfers(null);
        }

        public void CancelFileTransfers(string partnerId)
        {
            if (partnerId == null)
            {
                partnerId = Resources3.StringTable.GetString(152308);
            }
            // Receiving transfers are cancelled before sending ones. Each key goes through the
            // same lookup order as CancelFileTransfer.
            List<string> receivingKeys = this.manager.GetTransferKeys(partnerId);
            foreach (string key in receivingKeys)
            {
                this.CancelFileTransfer(key);
            }
            List<string> sendingKeys = this.storage.GetTransferKeys(partnerId);
            foreach (string key in sendingKeys)
            {
                this.CancelFileTransfer(key);
            }
        }

        public List<string> GetFileList(string partnerId)
        {
            if (partnerId == null)
            {
                partnerId = Resources3.StringTable.GetString(152308);
            }
            List<string> fileKeys = this.manager.GetTransferKeys(partnerId);
            List<string> sendingKeys = this.storage.GetTransferKeys(partnerId);
            foreach (string key in sendingKeys)
            {
                // Sending keys are appended after receiving keys. Duplicates are kept.
                fileKeys.Add(key);
            }
            return fileKeys;
        }

        public TransferRecord FindFile(string fileId)
        {
            TransferRecord record = this.storage.GetTransfer(fileId);
            if (record == null)
            {
                record = this.manager.FindTask(fileId);
            }
            return record;
        }
    }
}
