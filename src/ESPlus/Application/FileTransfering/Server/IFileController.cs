using ESPlus.Application.FileTransfering;
namespace ESPlus.Application.FileTransfering.Server
{
    // SKELETON
    public interface IFileController : IBaseFileController
    {
    }
}
