namespace ESPlus.Application.FileTransfering
{
    // SKELETON
    public class FileMessageTypeRoom : ESPlus.Core.BaseMessageTypeRoom
    {
    }
}
