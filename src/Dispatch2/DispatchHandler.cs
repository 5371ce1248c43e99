// Stands in for the lost default resume store of the receiving side: it keeps nothing, so no
// transfer is ever resumed from it.
using DeviceBridge;
using Journal;
using Transfers;

namespace Dispatch2
{
    internal class DispatchHandler : IDeviceBridge
    {
        public int GetResumableSeconds()
        {
            return 0;
        }

        public void SetResumableSeconds(int value)
        {
        }

        public void Submit(JournalEntry entry)
        {
        }

        public JournalEntry Execute(TransferRecord record)
        {
            return null;
        }

        public void Complete(JournalEntry entry, bool deleteFile)
        {
        }
    }
}
