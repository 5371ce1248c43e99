using ESPlus.Core;

namespace ESPlus.Application.FileTransfering
{
    // Own engine type, written from its callers: the message types of file transfer.
    public class FileMessageTypeRoom : MessageTypeRoomBase
    {
        public FileMessageTypeRoom() : base(1200)
        {
            this.BeginSendFile = 1;
            this.RejectOrAcceptFile = 2;
            this.FilePackageData = 3;
            this.CancelFileSending = 4;
            this.CancelFileReceiving = 5;
            this.SingleFileRevFinishedNotify = 6;
        }

        public int BeginSendFile { get; set; }
        public int RejectOrAcceptFile { get; set; }
        public int FilePackageData { get; set; }
        public int CancelFileSending { get; set; }
        public int CancelFileReceiving { get; set; }
        public int SingleFileRevFinishedNotify { get; set; }

        protected override int[] AnswerKeys()
        {
            return new int[0];
        }
    }
}
