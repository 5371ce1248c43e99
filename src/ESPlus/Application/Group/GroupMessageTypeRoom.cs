using ESPlus.Core;

namespace ESPlus.Application.Group
{
    // Own engine type, written from its callers: the message types of group broadcasts.
    public class GroupMessageTypeRoom : MessageTypeRoomBase
    {
        public GroupMessageTypeRoom() : base(1500)
        {
            this.BroadcastByServer = 1;
            this.BroadcastBlob = 2;
            this.GroupmateConnectedNotify = 3;
            this.GroupmateOfflineNotify = 4;
        }

        public int BroadcastByServer { get; set; }
        public int BroadcastBlob { get; set; }
        public int GroupmateConnectedNotify { get; set; }
        public int GroupmateOfflineNotify { get; set; }

        protected override int[] AnswerKeys()
        {
            return new int[0];
        }
    }
}
