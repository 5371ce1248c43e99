using ESPlus.Core;

namespace ESPlus.Application.Basic
{
    // Own engine type, written from its callers: the message types of logon, heartbeat, ping,
    // online queries and kick-out.
    public class BasicMessageTypeRoom : MessageTypeRoomBase
    {
        public BasicMessageTypeRoom() : base(1000)
        {
            this.Logon = 1;
            this.HeartBeat = 2;
            this.PingByServer = 3;
            this.PingByP2PChannel = 4;
            this.PingAck = 5;
            this.GetMyIPE = 6;
            this.Int32_0 = 7;
            this.GetAllOnlineUsers = 8;
            this.QueryOnline = 9;
            this.QueryOnlines = 10;
            this.KickOut = 11;
            this.BeingKickedOutNotify = 12;
            this.BeingPushedOutNotify = 13;
        }

        public int Logon { get; set; }
        public int HeartBeat { get; set; }
        public int PingByServer { get; set; }
        public int PingByP2PChannel { get; set; }
        public int PingAck { get; set; }
        public int GetMyIPE { get; set; }

        /// <summary>
        /// Query of another user's address; the answer has the same type.
        /// </summary>
        public int Int32_0 { get; set; }

        public int GetAllOnlineUsers { get; set; }
        public int QueryOnline { get; set; }
        public int QueryOnlines { get; set; }
        public int KickOut { get; set; }
        public int BeingKickedOutNotify { get; set; }
        public int BeingPushedOutNotify { get; set; }

        protected override int[] AnswerKeys()
        {
            return new int[] { this.Logon, this.PingAck, this.GetMyIPE, this.Int32_0, this.GetAllOnlineUsers, this.QueryOnline, this.QueryOnlines };
        }
    }
}
