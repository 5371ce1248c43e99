using ChannelProvider;
using ESBasic.Helpers;
using ESPlus.Application.FileTransfering;
using ESPlus.Core;
using ESPlus.FileTransceiver;
using FileTransferControl;
using FileTransferNotifications;
using FileTransferSessions;
using PacketContract;

namespace FileTransferMessaging
{
    /// <summary>
    /// Dispatches incoming file-transfer messages by type. Every setter must be called before
    /// CanProcess or ProcessMessage, since each of them dereferences these fields without null
    /// checks.
    /// </summary>
    internal abstract class FileMessageHandlerBase
	{
		protected FileMessageTypeRoom MessageTypeRoom;

		protected IChannelProvider Decoder;

		protected IFileTransferSession Session;

		protected IFileTransferNotifier Notifier;

		private FileControllerBase controller;

		public void SetMessageTypeRoom(FileMessageTypeRoom messageTypeRoom)
		{
			this.MessageTypeRoom = messageTypeRoom;
		}

		public void SetDecoder(IChannelProvider decoder)
		{
			this.Decoder = decoder;
		}

		public void SetSession(IFileTransferSession session)
		{
			this.Session = session;
		}

		public void SetNotifier(IFileTransferNotifier notifier)
		{
			this.Notifier = notifier;
		}

		public void SetController(FileControllerBase fileTransferController)
		{
			this.controller = fileTransferController;
		}

		public bool CanProcess(int messageType)
		{
			return this.MessageTypeRoom.Contains(messageType);
		}

		protected IPacketContract ProcessMessage(IPacketContract packet)
		{
			int messageType = packet.Header.MessageType;
			if (messageType == this.MessageTypeRoom.BeginSendFile)
			{
				BeginSendFileContract beginSendFileContract = this.Decoder.CreateChannel<BeginSendFileContract>(packet);
				TransferingProject transferingProject = new TransferingProject(beginSendFileContract.ProjectID, beginSendFileContract.IsFolder, beginSendFileContract.OriginPath, beginSendFileContract.LastUpdateTime, packet.Header.DestUserID, packet.Header.UserID, beginSendFileContract.TotalSize, false, beginSendFileContract.Comment);
				// The resumed item is looked up before the new project is registered with the
				// session.
				ResumedProjectItem resumedProjectItem = this.Session.GetResumedItem(transferingProject);
				this.Session.AddReceivingProject(transferingProject);
				this.controller.NotifyFileSendBegin(beginSendFileContract.ProjectID, packet.Header.UserID, FileHelper.GetFileNameNoPath(beginSendFileContract.OriginPath), beginSendFileContract.TotalSize, resumedProjectItem, beginSendFileContract.Comment);
				return null;
			}
			if (messageType == this.MessageTypeRoom.RejectOrAcceptFile)
			{
				RejectOrAcceptFileContract rejectOrAcceptFileContract = this.Decoder.CreateChannel<RejectOrAcceptFileContract>(packet);
				// A reply for an unknown project ID is dropped without any notice.
				TransferingProject transferingProject = this.Notifier.FindTransferProject(rejectOrAcceptFileContract.ProjectID);
				if (transferingProject == null)
				{
					return null;
				}
				// The reject cause is stored even when the request was accepted.
				transferingProject.SetRejectCause(rejectOrAcceptFileContract.RejectCause);
				this.controller.ReplyToFileRequest(transferingProject, rejectOrAcceptFileContract.Agree);
				if (!rejectOrAcceptFileContract.Agree)
				{
					// A rejection ends here, so the start time and transfer flag stay unset.
					this.Notifier.NotifyDisruption(rejectOrAcceptFileContract.ProjectID, ESPlus.FileTransceiver.FileTransDisrupttedType.RejectAccepting, null);
					return null;
				}
				// The start time and flag are set before the first progress report, so that report
				// already sees a running transfer.
				transferingProject.TimeStarted = System.DateTime.Now;
				transferingProject.IsTransfering = true;
				// Progress starts from the counts the receiver reports, not from zero.
				this.Notifier.ReportFileProgress(rejectOrAcceptFileContract.ProjectID, rejectOrAcceptFileContract.ReceivedCount, rejectOrAcceptFileContract.DisrupttedFileRelativePath, rejectOrAcceptFileContract.DisrupttedFileReceivedCount);
				return null;
			}
			if (messageType == this.MessageTypeRoom.FilePackageData)
			{
				FilePackage filePackage = this.Decoder.CreateChannel<FilePackage>(packet);
				this.Session.UpdatePackage(filePackage.ProjectID, filePackage);
				return null;
			}
			if (messageType == this.MessageTypeRoom.CancelFileSending)
			{
				CancelFileContract cancelFileContract = this.Decoder.CreateChannel<CancelFileContract>(packet);
				// A cancel flagged as an internal error is reported as InnerError. Any other
				// cancel counts as cancelled by the other side.
				ESPlus.FileTransceiver.FileTransDisrupttedType type = cancelFileContract.InnerError ? ESPlus.FileTransceiver.FileTransDisrupttedType.InnerError : ESPlus.FileTransceiver.FileTransDisrupttedType.OpponentCanceled;
				// A cancel of sending goes to the session. A cancel of receiving goes to the
				// notifier.
				this.Session.DisruptProject(cancelFileContract.ProjectID, type, cancelFileContract.Cause);
				return null;
			}
			if (messageType == this.MessageTypeRoom.CancelFileReceiving)
			{
				CancelFileContract cancelFileContract = this.Decoder.CreateChannel<CancelFileContract>(packet);
				ESPlus.FileTransceiver.FileTransDisrupttedType type = cancelFileContract.InnerError ? ESPlus.FileTransceiver.FileTransDisrupttedType.InnerError : ESPlus.FileTransceiver.FileTransDisrupttedType.OpponentCanceled;
				this.Notifier.NotifyDisruption(cancelFileContract.ProjectID, type, cancelFileContract.Cause);
				return null;
			}
			if (messageType == this.MessageTypeRoom.SingleFileRevFinishedNotify)
			{
				SingleFileNotifyContract singleFileNotifyContract = this.Decoder.CreateChannel<SingleFileNotifyContract>(packet);
				this.Notifier.NotifyFileFinished(singleFileNotifyContract.ProjectID);
				return null;
			}
			// Unrecognized types are ignored. No branch ever returns a reply packet.
			return null;
		}

		protected FileMessageHandlerBase()
		{
			this.Decoder = null;
			this.Session = null;
			this.Notifier = null;
		}
	}
}
