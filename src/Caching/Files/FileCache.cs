// Stands in for the lost resume store of the client engine's receiving side: interrupted
// transfers are kept for ResumableSeconds seconds so an offer of the same file can resume them.
using System;
using System.Collections.Generic;
using System.IO;
using DeviceBridge;
using Journal;
using Transfers;

namespace Caching.Files
{
    internal class FileCache : IDeviceBridge
    {
        private readonly Dictionary<JournalEntry, DateTime> storedAt = new Dictionary<JournalEntry, DateTime>();
        private int ttlSeconds;

        /// <summary>Seconds an interrupted transfer stays resumable; zero or less keeps nothing.</summary>
        public int GetResumableSeconds()
        {
            return this.ttlSeconds;
        }

        public void SetResumableSeconds(int value)
        {
            this.ttlSeconds = value;
        }

        /// <summary>Keeps an interrupted transfer for a later resume.</summary>
        public void Submit(JournalEntry entry)
        {
            if (this.ttlSeconds <= 0 || entry == null)
            {
                return;
            }
            lock (this.storedAt)
            {
                this.storedAt[entry] = DateTime.Now;
                this.RemoveExpired();
            }
        }

        /// <summary>The newest kept entry for the same sender, file, size and time, or null.</summary>
        public JournalEntry Execute(TransferRecord record)
        {
            if (this.ttlSeconds <= 0)
            {
                return null;
            }
            lock (this.storedAt)
            {
                this.RemoveExpired();
                JournalEntry latest = null;
                foreach (JournalEntry entry in new List<JournalEntry>(this.storedAt.Keys))
                {
                    if (entry.ProjectID != record.Recipient || entry.Tag != record.Memo || entry.Sequence != record.Amount || entry.CreatedTime != record.CreatedAt)
                    {
                        continue;
                    }
                    if (entry.Owner == null || !File.Exists(entry.Owner))
                    {
                        this.storedAt.Remove(entry);
                        continue;
                    }
                    if (latest == null || this.storedAt[entry] > this.storedAt[latest])
                    {
                        latest = entry;
                    }
                }
                return latest;
            }
        }

        /// <summary>Drops an entry (its transfer was resumed), deleting its temporary file when asked.</summary>
        public void Complete(JournalEntry entry, bool deleteFile)
        {
            if (entry == null)
            {
                return;
            }
            lock (this.storedAt)
            {
                if (deleteFile && entry.Owner != null && File.Exists(entry.Owner))
                {
                    File.Delete(entry.Owner);
                }
                this.storedAt.Remove(entry);
            }
        }

        private void RemoveExpired()
        {
            foreach (JournalEntry entry in new List<JournalEntry>(this.storedAt.Keys))
            {
                if ((DateTime.Now - this.storedAt[entry]).TotalSeconds < this.ttlSeconds)
                {
                    continue;
                }
                this.storedAt.Remove(entry);
                try
                {
                    if (entry.Owner != null && File.Exists(entry.Owner))
                    {
                        File.Delete(entry.Owner);
                    }
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
