using ESPlus.FileTransceiver;
using Ng11xE5yMUEenitIjOy;

namespace NuPAhaXBypueGCKKEYp
{
    // Own engine code: the store interface the file transfer manager calls, mapped onto this
    // registry's own methods.
    partial class ResumedItemRegistry
    {
        void ResumableTransferBase.StoreResumedItem(ResumedProjectItem item)
        {
            this.AddResumedItem(item);
        }

        void ResumableTransferBase.DropResumedItem(ResumedProjectItem item, bool deleteFile)
        {
            this.RemoveResumedItem(item, deleteFile);
        }

        // Construction hook of the obfuscated build; it does nothing here.
        static partial void InitializeInstance(ResumedItemRegistry instance);
    }
}
