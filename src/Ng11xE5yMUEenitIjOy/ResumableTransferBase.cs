using ESPlus.FileTransceiver;

namespace Ng11xE5yMUEenitIjOy
{
    // Own engine type, written from its callers: the store of interrupted receiving transfers.
    // (Named like a base class, but its implementers only implement it.)
    internal interface ResumableTransferBase
    {
        /// <summary>
        /// Seconds an interrupted transfer stays resumable.
        /// </summary>
        int TTL4ResumedFileItem { get; set; }

        /// <summary>
        /// The stored item that matches the project (same sender, origin file and size), or null.
        /// </summary>
        ResumedProjectItem FindResumedItem(TransferingProject project);

        /// <summary>
        /// Keeps the interrupted transfer for a later resume.
        /// </summary>
        void StoreResumedItem(ResumedProjectItem item);

        /// <summary>
        /// Drops the item (the transfer was resumed), deleting its temporary file when asked.
        /// </summary>
        void DropResumedItem(ResumedProjectItem item, bool deleteFile);
    }
}
