namespace FileOutters
{
    // SKELETON
    internal class FileOutterClient : ESPlus.Application.FileTransfering.Passive.IFileOutter
    {
    }
}
