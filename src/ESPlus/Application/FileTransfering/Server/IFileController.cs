using ESPlus.Application.FileTransfering;

namespace ESPlus.Application.FileTransfering.Server
{
    // Own engine type, written from its callers: the server's file transfers to clients.
    public interface IFileController : IBaseFileController
    {
    }
}
