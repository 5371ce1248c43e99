using ESPlus.Core;

namespace ESPlus.Application.P2PSession
{
    // Own engine type, written from its callers: the message types that set up P2P channels.
    public class P2PSessionMessageTypeRoom : MessageTypeRoomBase
    {
        public P2PSessionMessageTypeRoom() : base(1300)
        {
            this.P2PLogon = 1;
            this.ReqUserData = 2;
            this.GetMyPublicIPE = 3;
            this.GetMyPublicUdpPort = 4;
            this.InviteTcpP2P = 5;
            this.InviteUdpP2P = 6;
            this.TcpP2PChannelTest = 7;
            this.ReceiveUdpP2PProbe = 8;
            this.Help4UDP_SynAck = 9;
            this.Help4UDP_FeedbackVacancy = 10;
            this.Help4UDP_PMTUTestAck = 11;
            this.Help4UDP_Exit = 12;
            this.Int32_0 = 13;
        }

        public int P2PLogon { get; set; }
        public int ReqUserData { get; set; }
        public int GetMyPublicIPE { get; set; }
        public int GetMyPublicUdpPort { get; set; }
        public int InviteTcpP2P { get; set; }
        public int InviteUdpP2P { get; set; }
        public int TcpP2PChannelTest { get; set; }
        public int ReceiveUdpP2PProbe { get; set; }
        public int Help4UDP_SynAck { get; set; }
        public int Help4UDP_FeedbackVacancy { get; set; }
        public int Help4UDP_PMTUTestAck { get; set; }
        public int Help4UDP_Exit { get; set; }

        /// <summary>
        /// Report of a P2P channel that was opened or closed.
        /// </summary>
        public int Int32_0 { get; set; }

        protected override int[] AnswerKeys()
        {
            return new int[] { this.ReqUserData, this.GetMyPublicIPE, this.GetMyPublicUdpPort };
        }
    }
}
