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
		JournalEntry IFileManager.imethod_1(TransferRecord record) { return this.CreateTransferInfo(record); }
		int IFileManager.imethod_2() { return this.GetEngineId(); }
		void IFileManager.imethod_3(int value) { this.SetEngineValue(value); }
		void IFileManager.imethod_4(TransferRecord record) { this.AddTask(record); }
		void IFileManager.imethod_5(string projectID) { this.RemoveTask(projectID); }
		TransferRecord IFileManager.imethod_6(string projectID) { return this.GetTask(projectID); }
		void IFileManager.imethod_7(TransferRecord record, JournalEntry entry) { this.RegisterTransfer(record, entry); }
		void IFileManager.imethod_8(string senderID, FilePackage package) { this.UpdateSession(senderID, package); }
		void IFileManager.imethod_9(string projectID, DisruptedType disruptedType, string cause) { this.ChangeTaskState(projectID, disruptedType, cause); }
		TransferRecord IFileManager.imethod_14(string projectID) { return this.FindTask(projectID); }
		List<string> IFileManager.imethod_15(string userID) { return this.GetTransferKeys(userID); }
	}
}
