using SOLTADEX.Communication.Plus.Application.CustomizeInfo;

namespace SOLTADEX.Communication.Plus.Raid.DynamicGroup
{
    // Own engine type, written from its callers: the information types of the dynamic groups,
    // numbered after the start key (clear of the multimedia types at 100 and the whiteboard's at 300).
    public class GroupInfoTypes : BaseInformationTypes
    {
        public GroupInfoTypes()
        {
            this.Join = 1;
            this.QuitGroup = 2;
            this.DestroyGroup = 3;
            this.Recruit = 4;
            this.Fire = 5;
            this.GetGroupMembers = 6;
            this.Broadcast = 7;
            this.BroadcastByServer = 8;
            this.BroadcastBlob = 9;
            this.BroadcastBlobByServer = 10;
            this.BroadcastAudioByServer = 11;
            this.SomeoneJoinGroupNotify = 12;
            this.SomeoneQuitGroupNotify = 13;
            this.GroupmateOfflineNotify = 14;
            this.P2PChannelOpen = 15;
            this.P2PChannelClose = 16;
            this.StartKey = 500;
            this.Initialize();
        }

        public int Join { get; set; }
        public int QuitGroup { get; set; }
        public int DestroyGroup { get; set; }
        public int Recruit { get; set; }
        public int Fire { get; set; }
        public int GetGroupMembers { get; set; }
        public int Broadcast { get; set; }
        public int BroadcastByServer { get; set; }
        public int BroadcastBlob { get; set; }
        public int BroadcastBlobByServer { get; set; }
        public int BroadcastAudioByServer { get; set; }
        public int SomeoneJoinGroupNotify { get; set; }
        public int SomeoneQuitGroupNotify { get; set; }
        public int GroupmateOfflineNotify { get; set; }
        public int P2PChannelOpen { get; set; }
        public int P2PChannelClose { get; set; }
    }
}
