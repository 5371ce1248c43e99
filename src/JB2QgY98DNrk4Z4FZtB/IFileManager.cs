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
        JournalEntry imethod_1(TransferRecord record);

        /// <summary>Seconds an interrupted transfer stays resumable.</summary>
        int imethod_2();
        void imethod_3(int value);

        /// <summary>An offered transfer, waiting for the user to accept or reject it.</summary>
        void imethod_4(TransferRecord record);
        void imethod_5(string projectID);
        TransferRecord imethod_6(string projectID);

        /// <summary>Starts receiving an accepted transfer (resuming it when entry is not null).</summary>
        void imethod_7(TransferRecord record, JournalEntry entry);

        void imethod_8(string senderID, FilePackage package);
        void imethod_9(string projectID, DisruptedType disruptedType, string cause);
        TransferRecord imethod_14(string projectID);

        /// <summary>The ids of the transfers with a user (all of them for null).</summary>
        List<string> imethod_15(string userID);
    }
}
