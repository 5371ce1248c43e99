namespace SOLTADEX.Communication.Plus.Raid.DynamicGroup
{
    // Own engine type, written from its callers: one fragment of a blob broadcast to a dynamic
    // group; DestUserID holds the group's ID.
    public class BlobFragmentContract : ESPlus.Application.BlobFragmentContract
    {
        public BlobFragmentContract()
        {
        }

        public BlobFragmentContract(string sourceUserID, int blobID, int informationType, int fragmentIndex, byte[] fragment, bool isLast, string destUserID)
            : base(blobID, informationType, fragmentIndex, fragment, isLast)
        {
            this.SourceUserID = sourceUserID;
            this.DestUserID = destUserID;
        }

        public string SourceUserID { get; set; }
        public string DestUserID { get; set; }
    }
}
