namespace ESPlus.Application
{
    // SKELETON
    public class BlobFragmentContract
    {
    }
}
