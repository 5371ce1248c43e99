// The receiving manager's IFileManager members, mapped onto its own methods.
using System.Collections.Generic;
using JB2QgY98DNrk4Z4FZtB;
using Journal;
using n6NW4bxifxPw7MUQDIa;
using SOLTADEX.Communication.Plus.FileTransceiver;
using Transfers;

namespace FileTransferClient4
{
	internal partial class FileTransferManager
	{
		JournalEntry IFileManager.FindResumeEntry(TransferRecord record) { return this.CreateTransferInfo(record); }
		int IFileManager.GetResumableSeconds() { return this.GetResumableSeconds(); }
		void IFileManager.SetResumableSeconds(int value) { this.SetResumableSeconds(value); }
		void IFileManager.AddTask(TransferRecord record) { this.AddTask(record); }
		void IFileManager.RemoveTask(string projectID) { this.RemoveTask(projectID); }
		TransferRecord IFileManager.GetTask(string projectID) { return this.GetTask(projectID); }
		void IFileManager.RegisterTransfer(TransferRecord record, JournalEntry entry) { this.RegisterTransfer(record, entry); }
		void IFileManager.ReceivePackage(string senderID, FilePackage package) { this.UpdateSession(senderID, package); }
		void IFileManager.DisruptTransfer(string projectID, DisruptedType disruptedType, string cause) { this.ChangeTaskState(projectID, disruptedType, cause); }
		TransferRecord IFileManager.FindTask(string projectID) { return this.FindTask(projectID); }
		List<string> IFileManager.GetTransferKeys(string userID) { return this.GetTransferKeys(userID); }
	}
}
