namespace ESPlus.Advanced
{
    // Own engine type, written from its callers: how often one information type was handled,
    // how many times it failed and how long the handling took.
    public class InfoHandleRecordStatistics
    {
        public InfoHandleRecordStatistics(int informationType, InformationStyle informationStyle)
        {
            this.InformationType = informationType;
            this.InformationStyle = informationStyle;
        }

        public int InformationType { get; private set; }
        public InformationStyle InformationStyle { get; private set; }
        public int HandledCount { get; private set; }
        public int FailedCount { get; private set; }
        public long TotalTimeSpent { get; private set; }
        public int MaxTimeSpent { get; private set; }

        public void AppendRecord(InfoHandleRecord record, bool success)
        {
            lock (this)
            {
                this.HandledCount++;
                if (!success)
                {
                    this.FailedCount++;
                }
                this.TotalTimeSpent += record.TimeSpent;
                if (record.TimeSpent > this.MaxTimeSpent)
                {
                    this.MaxTimeSpent = record.TimeSpent;
                }
            }
        }
    }
}
