using ESPlus.Application.FileTransfering;
namespace ESPlus.Application.FileTransfering.Passive
{
    // SKELETON
    public interface IFileOutter : IBaseFileController
    {
    }
}
