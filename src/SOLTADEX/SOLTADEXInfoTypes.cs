using SOLTADEX.Communication.Plus.Application.CustomizeInfo;

namespace SOLTADEX
{
    // Own engine type, written from its callers: the information types the multimedia server and
    // its clients exchange, numbered from the start key.
    public class SOLTADEXInfoTypes : BaseInformationTypes
    {
        public SOLTADEXInfoTypes(int startKey)
        {
            this.Connect = 1;
            this.Disconnect = 2;
            this.DisconnectNotify = 3;
            this.SessionBuilt = 4;
            this.Command = 5;
            this.Query = 6;
            this.QueryInitializeFinished = 7;
            this.BroadcastNotify = 8;
            this.VideoFrameData = 9;
            this.AudioFrameData = 10;
            this.MicroMessage = 11;
            this.GetConfiguration = 12;
            this.GetAuthorization = 13;
            this.RequestJoinChatGroup = 14;
            this.ExitChatGroup = 15;
            this.JoinChatGroupNotify = 16;
            this.ExitChatGroupNotify = 17;
            this.StartKey = startKey;
            this.Initialize();
        }

        public int Connect { get; set; }
        public int Disconnect { get; set; }
        public int DisconnectNotify { get; set; }
        public int SessionBuilt { get; set; }
        public int Command { get; set; }
        public int Query { get; set; }
        public int QueryInitializeFinished { get; set; }
        public int BroadcastNotify { get; set; }
        public int VideoFrameData { get; set; }
        public int AudioFrameData { get; set; }
        public int MicroMessage { get; set; }
        public int GetConfiguration { get; set; }
        public int GetAuthorization { get; set; }
        public int RequestJoinChatGroup { get; set; }
        public int ExitChatGroup { get; set; }
        public int JoinChatGroupNotify { get; set; }
        public int ExitChatGroupNotify { get; set; }
    }
}
