using ESPlus.Core;

namespace ESPlus.Application.CustomizeInfo
{
    // Own engine type, written from its callers: the message types of customize information,
    // queries and blobs.
    public class CustomizeMessageTypeRoom : MessageTypeRoomBase
    {
        public CustomizeMessageTypeRoom() : base(1100)
        {
            this.InformationBySend = 1;
            this.InformationByPost = 2;
            this.InformationNeedAck = 3;
            this.Ack = 4;
            this.Request = 5;
            this.Response = 6;
            this.BlobInformation = 7;
            this.BlobByRapidEngine = 8;
        }

        public int InformationBySend { get; set; }
        public int InformationByPost { get; set; }
        public int InformationNeedAck { get; set; }
        public int Ack { get; set; }
        public int Request { get; set; }
        public int Response { get; set; }
        public int BlobInformation { get; set; }
        public int BlobByRapidEngine { get; set; }

        protected override int[] AnswerKeys()
        {
            return new int[] { this.Ack, this.Response };
        }
    }
}
