using ESBasic.Loggers;
using ESPlus.FileTransceiver;
using Ng11xE5yMUEenitIjOy;

namespace ResumedTransferHooks
{
    /// <summary>
    /// Placeholder handler that stores nothing: FindResumedItem always returns null, so no transfer
    /// ever resumes from a saved item.
    /// </summary>
    internal class ResumedItemHandler : ResumableTransferBase
    {
        public int TTL4ResumedFileItem
        {
            get { return 0; }
            set { }
        }

        public void SetLogger(IAgileLogger logger)
        {
        }

        public void StoreResumedItem(ResumedProjectItem item)
        {
        }

        public ResumedProjectItem FindResumedItem(TransferingProject project)
        {
            return null;
        }

        public void DropResumedItem(ResumedProjectItem item, bool flag) { }

    }
}
