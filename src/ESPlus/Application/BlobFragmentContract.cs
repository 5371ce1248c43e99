namespace ESPlus.Application
{
    // Own engine type, written from its callers: one fragment of a blob too large for one message.
    public class BlobFragmentContract
    {
        public BlobFragmentContract()
        {
        }

        public BlobFragmentContract(int blobID, int informationType, int fragmentIndex, byte[] fragment, bool isLast)
        {
            this.BlobID = blobID;
            this.InformationType = informationType;
            this.FragmentIndex = fragmentIndex;
            this.Fragment = fragment;
            this.IsLast = isLast;
        }

        public int BlobID { get; set; }
        public int InformationType { get; set; }
        public int FragmentIndex { get; set; }
        public byte[] Fragment { get; set; }
        public bool IsLast { get; set; }
    }
}
