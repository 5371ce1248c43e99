// Stands in for the lost record of one file or folder transfer, kept by the sending and the
// receiving side under the transfer's id. The member names are the ones its callers use.
using System;

namespace Transfers
{
    public class TransferRecord
    {
        public TransferRecord(string projectID, bool isQueued, string sourceFile, DateTime createdAt, string reference, string recipient, ulong amount, bool isSigned, string memo)
        {
            this.SourceUserId = projectID;
            this.IsQueued = isQueued;
            this.SourceFile = sourceFile;
            this.CreatedAt = createdAt;
            this.Reference = reference;
            this.Recipient = recipient;
            this.Amount = amount;
            this.IsSigned = isSigned;
            this.Memo = memo;
        }

        /// <summary>The transfer's id, the key both sides file it under.</summary>
        public string SourceUserId { get; private set; }

        /// <summary>True for a folder, which goes over with resume information.</summary>
        public bool IsQueued { get; private set; }

        /// <summary>The path of the file or folder: where it comes from, then where it is saved.</summary>
        public string SourceFile { get; set; }

        public DateTime CreatedAt { get; private set; }

        /// <summary>The receiving user.</summary>
        public string Reference { get; private set; }

        /// <summary>The sending user.</summary>
        public string Recipient { get; private set; }

        /// <summary>Total size in bytes.</summary>
        public ulong Amount { get; private set; }

        /// <summary>True on the sending side.</summary>
        public bool IsSigned { get; private set; }

        /// <summary>The sender's comment.</summary>
        public string Memo { get; private set; }

        /// <summary>Set once the receiver has accepted.</summary>
        public bool IsLocked { get; set; }

        /// <summary>When the transfer last started or resumed.</summary>
        public DateTime ExpiresAt { get; set; }

        /// <summary>The last message about the transfer, such as why it stopped.</summary>
        public string Label { get; private set; }

        public void SetLabel(string label)
        {
            this.Label = label;
        }
    }
}
