namespace SOLTADEX.Communication.Plus.Application
{
    // Own engine type, the renamed copy's name for ESPlus.Application.BlobFragmentContract.
    public class BlobFragmentContract : ESPlus.Application.BlobFragmentContract
    {
        public BlobFragmentContract()
        {
        }

        public BlobFragmentContract(int blobID, int informationType, int fragmentIndex, byte[] fragment, bool isLast)
            : base(blobID, informationType, fragmentIndex, fragment, isLast)
        {
        }
    }
}
