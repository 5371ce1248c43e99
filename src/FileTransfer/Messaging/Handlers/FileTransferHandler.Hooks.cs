// The obfuscated build's constructor hook of FileTransferHandler; nothing is registered here.
namespace FileTransfer.Messaging.Handlers
{
    internal abstract partial class FileTransferHandler
    {
        partial void Gar47OqOA2Mtq68hCNcq(FileTransferHandler handler);
    }
}
