using ESPlus.Core;

namespace ESPlus.Application.Group
{
    // Own engine type, written from its callers: the message types of group broadcasts.
    public class GroupMessageTypeRoom : MessageTypeRoomBase
    {
        public GroupMessageTypeRoom() : base(1500)
        {
            this.GetGroupmates = 1;
            this.BroadcastByServer = 2;
            this.BroadcastBlob = 3;
            this.GroupmateConnectedNotify = 4;
            this.GroupmateOfflineNotify = 5;
        }

        public int GetGroupmates { get; set; }
        public int BroadcastByServer { get; set; }
        public int BroadcastBlob { get; set; }
        public int GroupmateConnectedNotify { get; set; }
        public int GroupmateOfflineNotify { get; set; }

        protected override int[] AnswerKeys()
        {
            return new int[] { this.GetGroupmates };
        }
    }
}
