// Stands in for the lost interface of the receiving-side transfer manager, with the member names
// its callers use (FileTransferClient4.FileTransferManager implements it).
using System.Collections.Generic;
using Journal;
using n6NW4bxifxPw7MUQDIa;
using SOLTADEX.Communication.Plus.FileTransceiver;
using Transfers;

namespace JB2QgY98DNrk4Z4FZtB
{
    internal interface IFileManager
    {
        /// <summary>The stored resume point for an offered transfer, or null.</summary>
        JournalEntry FindResumeEntry(TransferRecord record);

        /// <summary>Seconds an interrupted transfer stays resumable.</summary>
        int GetResumableSeconds();
        void SetResumableSeconds(int value);

        /// <summary>An offered transfer, waiting for the user to accept or reject it.</summary>
        void AddTask(TransferRecord record);
        void RemoveTask(string projectID);
        TransferRecord GetTask(string projectID);

        /// <summary>Starts receiving an accepted transfer (resuming it when entry is not null).</summary>
        void RegisterTransfer(TransferRecord record, JournalEntry entry);

        void ReceivePackage(string senderID, FilePackage package);
        void DisruptTransfer(string projectID, DisruptedType disruptedType, string cause);
        TransferRecord FindTask(string projectID);

        /// <summary>The ids of the transfers with a user (all of them for null).</summary>
        List<string> GetTransferKeys(string userID);
    }
}
