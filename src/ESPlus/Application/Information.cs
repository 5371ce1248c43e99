namespace ESPlus.Application
{
    // Own engine type, written from its callers: one piece of customize information with its
    // sender and receiver.
    public class Information
    {
        public Information()
        {
        }

        public Information(string sourceID, string destID, int informationType, byte[] content)
        {
            this.SourceID = sourceID;
            this.DestID = destID;
            this.InformationType = informationType;
            this.Content = content;
        }

        public string SourceID { get; set; }
        public string DestID { get; set; }
        public int InformationType { get; set; }
        public byte[] Content { get; set; }
    }
}
