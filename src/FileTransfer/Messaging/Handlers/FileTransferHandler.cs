using System.Runtime.CompilerServices;

namespace FileTransfer.Messaging.Handlers
{
    internal abstract partial class FileTransferHandler
    {
        /// <summary>
        /// The collaborators are stored as object and cast where they are used. Every setter must
        /// run before CanProcess or ProcessMessage2, because a null field makes the first member
        /// access throw NullReferenceException.
        /// </summary>
        protected object MessageTypeRoom;
        protected object MessageReader;
        protected object FileSender;
        protected object TransferSession;
        private object Notifier;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMessageTypeRoom(SOLTADEX.Communication.Plus.Application.FileTransfering.FileMessageTypeRoom a)
        {
            this.MessageTypeRoom = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMessageReader(PacketFactories.IPacketFactory a)
        {
            this.MessageReader = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFileSender(JB2QgY98DNrk4Z4FZtB.IFileManager a)
        {
            this.FileSender = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTransferSession(OXIISy9AoK2dxJibNnW.IFileSession a)
        {
            this.TransferSession = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNotifier(FileTransfer2.FileTransferBase a)
        {
            this.Notifier = a;
        }

        /// <summary>
        /// This only checks membership in MessageTypeRoom. It does not check that ProcessMessage2
        /// has a branch for the type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanProcess(int a)
        {
            return ContainsMessageType(this.MessageTypeRoom, a);
        }

        /// <summary>
        /// Every branch returns null, so no reply packet is ever produced here. The type checks run
        /// in order, and only the first matching branch handles the packet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ChannelModels.IPacket ProcessMessage2(ChannelModels.IPacket a)
        {
            SOLTADEX.Communication.Plus.Application.FileTransfering.BeginSendFileContract beginSendFileContract = default(SOLTADEX.Communication.Plus.Application.FileTransfering.BeginSendFileContract);
            Transfers.TransferRecord transferRecord = default(Transfers.TransferRecord);
            Journal.JournalEntry journalEntry = default(Journal.JournalEntry);
            SOLTADEX.Communication.Plus.Application.FileTransfering.RejectOrAcceptFileContract rejectOrAcceptFileContract = default(SOLTADEX.Communication.Plus.Application.FileTransfering.RejectOrAcceptFileContract);
            SOLTADEX.Communication.Plus.Application.FileTransfering.CancelFileContract cancelFileContract = default(SOLTADEX.Communication.Plus.Application.FileTransfering.CancelFileContract);
            SOLTADEX.Communication.Plus.FileTransceiver.FilePackage filePackage = default(SOLTADEX.Communication.Plus.FileTransceiver.FilePackage);

            // The header and message type are read again in each branch, so a later branch costs
            // one lookup per earlier miss.
            if (GetMessageType(GetHeader(a)) == GetBeginSendFileType(this.MessageTypeRoom))
            {
                beginSendFileContract = ((PacketFactories.IPacketFactory)this.MessageReader).Create<SOLTADEX.Communication.Plus.Application.FileTransfering.BeginSendFileContract>(a);
                // The receiving record takes DestUserID and UserID from the header of this packet.
                // The eighth argument is always false for a newly started transfer.
                transferRecord = new Transfers.TransferRecord((string)GetBeginSendProjectId(beginSendFileContract), GetIsFolder(beginSendFileContract), (string)GetOriginPath(beginSendFileContract), GetLastUpdateTime(beginSendFileContract), (string)GetDestUserId(GetHeader(a)), (string)GetUserId(GetHeader(a)), GetTotalSize(beginSendFileContract), false, (string)GetComment(beginSendFileContract));
                // InvokeSendFile runs before AddFileSession, so its JournalEntry exists before the
                // record is added. That entry is then passed to the start notification.
                journalEntry = (Journal.JournalEntry)InvokeSendFile(this.FileSender, transferRecord);
                AddFileSession(this.FileSender, transferRecord);
                // Listeners get only the name returned by GetFileNameNoPath, not the full
                // OriginPath.
                NotifyFileStarted(this.Notifier, GetBeginSendProjectId(beginSendFileContract), GetUserId(GetHeader(a)), GetFileName(GetOriginPath(beginSendFileContract)), GetTotalSize(beginSendFileContract), journalEntry, GetComment(beginSendFileContract));
                return null;
            }

            if (GetMessageType(GetHeader(a)) == GetRejectOrAcceptFileType(this.MessageTypeRoom))
            {
                rejectOrAcceptFileContract = ((PacketFactories.IPacketFactory)this.MessageReader).Create<SOLTADEX.Communication.Plus.Application.FileTransfering.RejectOrAcceptFileContract>(a);
                transferRecord = (Transfers.TransferRecord)GetTransferSession(this.TransferSession, GetRejectProjectId(rejectOrAcceptFileContract));
                // A reply whose ProjectID has no session is dropped with no notification or status
                // report.
                if (transferRecord == null)
                {
                    return null;
                }
                // The label is overwritten with RejectCause on both accept and reject. It runs
                // before the notification, so handlers see the new label.
                SetFileName(transferRecord, GetRejectCause(rejectOrAcceptFileContract));
                NotifyFileAccepted(this.Notifier, transferRecord, GetAgree(rejectOrAcceptFileContract));
                if (!GetAgree(rejectOrAcceptFileContract))
                {
                    // A rejection reports RejectAccepting with a null cause. It returns before
                    // ExpiresAt and IsLocked are touched.
                    ReportTransferStatus(this.TransferSession, GetRejectProjectId(rejectOrAcceptFileContract), n6NW4bxifxPw7MUQDIa.DisruptedType.RejectAccepting, null);
                    return null;
                }
                // Only an accepted reply reaches this point. It sets ExpiresAt to local
                // DateTime.Now and IsLocked to true before StartSending receives the resume counts.
                SetLastActivity(transferRecord, GetNow());
                SetCompleted(transferRecord, true);
                ReportDisruptedFile(this.TransferSession, GetRejectProjectId(rejectOrAcceptFileContract), GetReceivedCount(rejectOrAcceptFileContract), GetDisruptedFileRelativePath(rejectOrAcceptFileContract), GetDisruptedFileReceivedCount(rejectOrAcceptFileContract));
                return null;
            }

            if (GetMessageType(GetHeader(a)) == GetFilePackageData(this.MessageTypeRoom))
            {
                filePackage = ((PacketFactories.IPacketFactory)this.MessageReader).Create<SOLTADEX.Communication.Plus.FileTransceiver.FilePackage>(a);
                // Packages are keyed by the sender's UserID from the header and go to FileSender,
                // not TransferSession.
                AddFilePackage(this.FileSender, GetUserId(GetHeader(a)), filePackage);
                return null;
            }

            if (GetMessageType(GetHeader(a)) == GetCancelFileSendingType(this.MessageTypeRoom))
            {
                cancelFileContract = ((PacketFactories.IPacketFactory)this.MessageReader).Create<SOLTADEX.Communication.Plus.Application.FileTransfering.CancelFileContract>(a);
                // Cancel-sending goes to FileSender. InnerError true maps to
                // DisruptedType.InnerError, and false maps to DestCancel.
                ReportCancel(this.FileSender, GetCancelProjectId(cancelFileContract), GetInnerError(cancelFileContract) ? n6NW4bxifxPw7MUQDIa.DisruptedType.InnerError : n6NW4bxifxPw7MUQDIa.DisruptedType.DestCancel, GetCancelCause(cancelFileContract));
                return null;
            }

            if (GetMessageType(GetHeader(a)) == GetCancelFileReceivingType(this.MessageTypeRoom))
            {
                cancelFileContract = ((PacketFactories.IPacketFactory)this.MessageReader).Create<SOLTADEX.Communication.Plus.Application.FileTransfering.CancelFileContract>(a);
                // Cancel-receiving uses the same contract and mapping as cancel-sending, but the
                // report goes to TransferSession through DisruptTransfer.
                ReportTransferStatus(this.TransferSession, GetCancelProjectId(cancelFileContract), GetInnerError(cancelFileContract) ? n6NW4bxifxPw7MUQDIa.DisruptedType.InnerError : n6NW4bxifxPw7MUQDIa.DisruptedType.DestCancel, GetCancelCause(cancelFileContract));
                return null;
            }

            // A type in none of the five branches is ignored. CanProcess may still accept it if
            // MessageTypeRoom contains that value.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FileTransferHandler()
        {
            this.MessageReader = null;
            this.FileSender = null;
            this.TransferSession = null;
            Gar47OqOA2Mtq68hCNcq(this);
        }

        /// <summary>
        /// These helpers cast their object arguments to concrete types. A field that holds a
        /// different type throws InvalidCastException here rather than at assignment.
        /// </summary>
        internal static bool ContainsMessageType(object a, int messageType)
        {
            return ((SOLTADEX.Communication.Plus.Core.BaseMessageTypeRoom)a).Contains(messageType);
        }
        internal static object GetHeader(object a) { return ((ChannelModels.IPacket)a).Header; }
        internal static int GetMessageType(object a) { return ((Messaging14.IMessage)a).MessageType; }
        internal static int GetBeginSendFileType(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.FileMessageTypeRoom)a).BeginSendFile; }
        internal static object GetBeginSendProjectId(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.BeginSendFileContract)a).ProjectID; }
        internal static bool GetIsFolder(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.BeginSendFileContract)a).IsFolder; }
        internal static object GetOriginPath(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.BeginSendFileContract)a).OriginPath; }
        internal static System.DateTime GetLastUpdateTime(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.BeginSendFileContract)a).LastUpdateTime; }
        internal static object GetDestUserId(object a) { return ((Messaging14.IMessage)a).DestUserID; }
        internal static object GetUserId(object a) { return ((Messaging14.IMessage)a).UserID; }
        internal static ulong GetTotalSize(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.BeginSendFileContract)a).TotalSize; }
        internal static object GetComment(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.BeginSendFileContract)a).Comment; }
        internal static object InvokeSendFile(object a, object b) { return ((JB2QgY98DNrk4Z4FZtB.IFileManager)a).FindResumeEntry((Transfers.TransferRecord)b); }
        internal static void AddFileSession(object a, object b) { ((JB2QgY98DNrk4Z4FZtB.IFileManager)a).AddTask((Transfers.TransferRecord)b); }
        internal static object GetFileName(object a) { return ESBasic.Helpers.FileHelper.GetFileNameNoPath((string)a); }
        internal static void NotifyFileStarted(object a, object b, object c, object e, ulong g, object h, object m) { ((FileTransfer2.FileTransferBase)a).NotifyFileSending((string)b, (string)c, (string)e, g, (Journal.JournalEntry)h, (string)m); }
        internal static int GetRejectOrAcceptFileType(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.FileMessageTypeRoom)a).RejectOrAcceptFile; }
        internal static object GetRejectProjectId(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.RejectOrAcceptFileContract)a).ProjectID; }
        internal static object GetTransferSession(object a, object b) { return ((OXIISy9AoK2dxJibNnW.IFileSession)a).GetTransfer((string)b); }
        internal static object GetRejectCause(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.RejectOrAcceptFileContract)a).RejectCause; }
        /// <summary>
        /// This calls SetLabel with the given text.
        /// </summary>
        internal static void SetFileName(object a, object b) { ((Transfers.TransferRecord)a).SetLabel((string)b); }
        internal static bool GetAgree(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.RejectOrAcceptFileContract)a).Agree; }
        internal static void NotifyFileAccepted(object a, object b, bool c) { ((FileTransfer2.FileTransferBase)a).RaiseFileResponseReceived((Transfers.TransferRecord)b, c); }
        internal static System.DateTime GetNow() { return System.DateTime.Now; }
        /// <summary>
        /// This writes ExpiresAt, not a last-activity field.
        /// </summary>
        internal static void SetLastActivity(object a, System.DateTime b) { ((Transfers.TransferRecord)a).ExpiresAt = b; }
        /// <summary>
        /// This writes IsLocked.
        /// </summary>
        internal static void SetCompleted(object a, bool b) { ((Transfers.TransferRecord)a).IsLocked = b; }
        internal static ulong GetReceivedCount(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.RejectOrAcceptFileContract)a).ReceivedCount; }
        internal static object GetDisruptedFileRelativePath(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.RejectOrAcceptFileContract)a).DisrupttedFileRelativePath; }
        internal static ulong GetDisruptedFileReceivedCount(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.RejectOrAcceptFileContract)a).DisrupttedFileReceivedCount; }
        internal static void ReportDisruptedFile(object a, object b, ulong c, object e, ulong g) { ((OXIISy9AoK2dxJibNnW.IFileSession)a).StartSending((string)b, c, (string)e, g); }
        internal static void ReportTransferStatus(object a, object b, n6NW4bxifxPw7MUQDIa.DisruptedType c, object e) { ((OXIISy9AoK2dxJibNnW.IFileSession)a).DisruptTransfer((string)b, c, (string)e); }
        internal static int GetFilePackageData(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.FileMessageTypeRoom)a).FilePackageData; }
        internal static void AddFilePackage(object a, object b, object c) { ((JB2QgY98DNrk4Z4FZtB.IFileManager)a).ReceivePackage((string)b, (SOLTADEX.Communication.Plus.FileTransceiver.FilePackage)c); }
        internal static int GetCancelFileSendingType(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.FileMessageTypeRoom)a).CancelFileSending; }
        internal static bool GetInnerError(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.CancelFileContract)a).InnerError; }
        internal static object GetCancelProjectId(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.CancelFileContract)a).ProjectID; }
        internal static object GetCancelCause(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.CancelFileContract)a).Cause; }
        internal static void ReportCancel(object a, object b, n6NW4bxifxPw7MUQDIa.DisruptedType c, object e) { ((JB2QgY98DNrk4Z4FZtB.IFileManager)a).DisruptTransfer((string)b, c, (string)e); }
        internal static int GetCancelFileReceivingType(object a) { return ((SOLTADEX.Communication.Plus.Application.FileTransfering.FileMessageTypeRoom)a).CancelFileReceiving; }
    }
}
