using ESPlus.Application.FileTransfering;

namespace ESPlus.Application.FileTransfering.Passive
{
    // Own engine type, written from its callers: the client's file transfers.
    public interface IFileOutter : IBaseFileController
    {
    }
}
