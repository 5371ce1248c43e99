// Stands in for the lost outlet of the sending side: it takes each file package and carries it
// to the receiving user.
using SOLTADEX.Communication.Plus.FileTransceiver;

namespace FileTransfer.Receivers
{
    internal interface IFileReceiver
    {
        void ReceiveFile(string destUserID, FilePackage package);
    }
}
