namespace ESPlus.Application.FileTransfering
{
    // SKELETON
    public interface IBaseFileController
    {
    }
}
