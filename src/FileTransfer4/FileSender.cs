using ESPlus.FileTransceiver;
using FileSending;

namespace FileTransfer4
{
    // Own engine type, written from its callers: the server's fixed package size for the files
    // it sends.
    internal class FileSender : IFileSender
    {
        private readonly int packageSize;

        public FileSender(int packageSize)
        {
            this.packageSize = packageSize;
        }

        public SendingFileParas PrepareFile(string channelTag)
        {
            return new SendingFileParas(this.packageSize, 0);
        }
    }
}
